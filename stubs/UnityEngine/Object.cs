// Stand-in for the Unity engine: the object model (objects, GameObjects, components, transforms).
// There is no layout or drawing: a transform's position is its parent's position plus its own
// offset (a RectTransform's anchoredPosition).
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
#pragma warning disable CS0660, CS0661 // as in Unity, == also treats a destroyed object as null
    public class Object
    {
        public string name { get; set; }

        internal bool destroyed;

        internal virtual bool IsGone => destroyed;

        static bool IsNull(Object o) => (object)o == null || o.IsGone;

        public static bool operator ==(Object a, Object b) => IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b);

        public static bool operator !=(Object a, Object b) => !(a == b);

        /// <summary>
        /// Clones a GameObject with its children and components. Fields of the copies that pointed
        /// at an object inside the original now point at its copy.
        /// </summary>
        public static Object Instantiate(Object original)
        {
            Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
            // Only a GameObject can be cloned in this stub; any other original fails the cast,
            // while Unity also clones a component along with its GameObject and returns the copy's
            // component.
            GameObject copy = Copy((GameObject)original, copies);
            foreach (Component component in copies.Values.OfType<Component>())
            {
                for (System.Type type = component.GetType(); type != typeof(Object); type = type.BaseType)
                {
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (field.GetValue(component) is Object value && copies.TryGetValue(value, out Object replacement))
                        {
                            field.SetValue(component, replacement);
                        }
                    }
                }
            }
            return copy;
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Instantiate((Object)original);
        }

        static GameObject Copy(GameObject original, Dictionary<Object, Object> copies)
        {
            GameObject copy = new GameObject(original.name);
            copy.SetActive(original.activeSelf);
            RectTransform from = (RectTransform)original.transform, to = (RectTransform)copy.transform;
            to.anchoredPosition = from.anchoredPosition;
            to.pivot = from.pivot;
            to.localScale = from.localScale;
            copies[original] = copy;
            copies[from] = to;
            foreach (Component component in original.components.Where(c => !(c is Transform)))
            {
                // MemberwiseClone copies fields shallowly, so a list or array field stays shared
                // with the original; Unity deep-copies serialized fields.
                Component clone = (Component)component.MemberwiseClone();
                if (clone is MonoBehaviour behaviour)
                {
                    behaviour.awoken = behaviour.started = false;
                }
                copies[component] = copy.Attach(clone);
            }
            foreach (Transform child in from.children)
            {
                Copy(child.gameObject, copies).transform.SetParent(to, false);
            }
            return copy;
        }

        /// <summary>
        /// Marks the object destroyed at once; it leaves its parent at the end of the frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            // Destroying a component does nothing in this stub; Unity removes that component.
            if (obj is GameObject gameObject)
            {
                Engine.Destroy(gameObject);
            }
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool asset;
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            // Every GameObject gets a RectTransform in this stub, where Unity gives a plain
            // Transform.
            transform = Attach(new RectTransform());
            Engine.objects.Add(this);
        }

        public Transform transform { get; }

        public bool activeSelf => active;

        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Live in the scene: not destroyed and not part of an asset (a prefab).
        /// </summary>
        internal bool InScene => !destroyed && !asset && (transform.parent == null || transform.parent.gameObject.InScene);

        public void SetActive(bool value)
        {
            // No OnEnable or OnDisable is called, unlike Unity.
            active = value;
        }

        internal T Attach<T>(T component) where T : Component
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return Attach(new T());
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T component = t.gameObject.GetComponent<T>();
                if (component != null)
                {
                    return component;
                }
            }
            return default;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        internal override bool IsGone => gameObject.IsGone;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T GetComponentInParent<T>()
        {
            return gameObject.GetComponentInParent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void StartCoroutine(IEnumerator routine)
        {
            Engine.StartCoroutine(this, routine);
        }
    }

    public class Transform : Component, IEnumerable
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        internal Vector2 offset;

        public Transform parent => parentTransform;

        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

        public Vector3 position
        {
            get { return (parentTransform == null ? new Vector3() : parentTransform.position) + offset; }
            set { offset = value - (parentTransform == null ? new Vector3() : parentTransform.position); }
        }

        public void SetParent(Transform newParent)
        {
            SetParent(newParent, true);
        }

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            Vector3 world = position;
            parentTransform?.children.Remove(this);
            parentTransform = newParent;
            newParent?.children.Add(this);
            // Only position is kept; Unity's worldPositionStays also keeps rotation and scale.
            if (worldPositionStays)
            {
                position = world;
            }
        }

        public IEnumerator GetEnumerator()
        {
            return children.ToList().GetEnumerator();
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition
        {
            get { return offset; }
            set { offset = value; }
        }

        public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);
    }
}
