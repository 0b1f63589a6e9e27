// Stand-in for the Unity engine: the player loop, the main thread, coroutines, key presses and
// pointer events. This class is the stand-in's own; the host calls it where Unity would act.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<GameObject> doomed = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly MainThreadContext mainThread = new MainThreadContext();
        static readonly Stopwatch clock = Stopwatch.StartNew();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        static HashSet<string> pressedKeys = new HashSet<string>(), keysDown = new HashSet<string>();
        static double lastFrame;
        static int frameCount;
        static GameObject hovered;

        class Routine
        {
            public MonoBehaviour owner;
            public Stack<IEnumerator> stack = new Stack<IEnumerator>();
            public int nextFrame;
            public double until;
            public AsyncOperation operation;
        }

        /// <summary>
        /// Runs what Unity sends after each await on the main thread: Post queues it for the next
        /// frame.
        /// </summary>
        sealed class MainThreadContext : SynchronizationContext
        {
            readonly ConcurrentQueue<(SendOrPostCallback, object)> queue = new ConcurrentQueue<(SendOrPostCallback, object)>();

            public override void Post(SendOrPostCallback d, object state)
            {
                queue.Enqueue((d, state));
            }

            public override SynchronizationContext CreateCopy()
            {
                return this;
            }

            public void Drain()
            {
                for (int n = queue.Count; n > 0 && queue.TryDequeue(out var job); n--)
                {
                    Guard(() => job.Item1(job.Item2));
                }
            }

            public void Clear()
            {
                queue.Clear();
            }
        }

        /// <summary>
        /// The scene's top objects, in the order they were made.
        /// </summary>
        public static IEnumerable<GameObject> Roots => objects.Where(o => o.transform.parent == null && o.InScene).ToList();

        static double Now => clock.Elapsed.TotalSeconds;

        /// <summary>
        /// One frame on the calling thread: Awake and Start for new components, Update, the
        /// coroutines, the continuations posted to the main thread, then the end-of-frame destroys.
        /// </summary>
        public static void Frame()
        {
            SynchronizationContext.SetSynchronizationContext(mainThread);
            frameCount++;
            double now = Now;
            Time.deltaTime = (float)(now - lastFrame);
            lastFrame = now;
            lock (pressedKeys)
            {
                keysDown = pressedKeys;
                pressedKeys = new HashSet<string>();
            }

            List<MonoBehaviour> behaviours = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour b in behaviours.Where(b => Live(b) && !b.awoken))
            {
                b.awoken = true;
                Send(b, "Awake");
            }
            foreach (MonoBehaviour b in behaviours.Where(b => Live(b) && b.enabled && !b.started))
            {
                b.started = true;
                Send(b, "Start");
            }
            foreach (MonoBehaviour b in behaviours)
            {
                if (Live(b) && b.enabled && b.started)
                {
                    Send(b, "Update");
                }
            }

            foreach (Routine routine in routines.ToList())
            {
                if (!Live(routine.owner))
                {
                    routines.Remove(routine);
                }
                else if (frameCount >= routine.nextFrame && Now >= routine.until && (routine.operation == null || routine.operation.isDone) && !Step(routine))
                {
                    routines.Remove(routine);
                }
            }

            mainThread.Drain();

            foreach (GameObject gameObject in doomed)
            {
                gameObject.transform.parent?.children.Remove(gameObject.transform);
            }
            doomed.Clear();
            objects.RemoveAll(o => o.destroyed);
            keysDown.Clear();
        }

        /// <summary>
        /// Forgets the whole scene, the registered assets, the coroutines and the queued work.
        /// </summary>
        public static void Reset()
        {
            objects.Clear();
            doomed.Clear();
            routines.Clear();
            mainThread.Clear();
            Resources.assets.Clear();
            hovered = null;
        }

        static bool Live(Component component)
        {
            return component.gameObject.InScene && component.gameObject.activeInHierarchy;
        }

        static void Send(MonoBehaviour behaviour, string message)
        {
            (Type, string) key = (behaviour.GetType(), message);
            if (!messages.TryGetValue(key, out MethodInfo method))
            {
                messages[key] = method = key.Item1.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            }
            if (method != null)
            {
                Guard(() => method.Invoke(behaviour, null));
            }
        }

        /// <summary>
        /// As in Unity, an exception thrown by the game is logged and the loop goes on.
        /// </summary>
        static void Guard(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Log(e is TargetInvocationException ? e.InnerException : e);
            }
        }

        static void Log(Exception e)
        {
            Debug.Log(e.GetType().Name + ": " + e.Message + " (in " + e.TargetSite?.DeclaringType?.Name + "." + e.TargetSite?.Name + ")");
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator enumerator)
        {
            Routine routine = new Routine { owner = owner };
            routine.stack.Push(enumerator);
            if (Step(routine))
            {
                routines.Add(routine);
            }
        }

        /// <summary>
        /// Runs the coroutine to its next wait; false once it has ended.
        /// </summary>
        static bool Step(Routine routine)
        {
            routine.nextFrame = frameCount + 1;
            routine.until = 0;
            routine.operation = null;
            try
            {
                while (routine.stack.Count > 0)
                {
                    IEnumerator top = routine.stack.Peek();
                    if (!top.MoveNext())
                    {
                        routine.stack.Pop();
                        continue;
                    }
                    switch (top.Current)
                    {
                        case IEnumerator nested:
                            routine.stack.Push(nested);
                            continue;
                        case WaitForSeconds wait:
                            routine.until = Now + wait.seconds;
                            break;
                        case AsyncOperation operation:
                            routine.operation = operation;
                            break;
                    }
                    return true;
                }
            }
            catch (Exception e)
            {
                Log(e);
            }
            return false;
        }

        internal static void Destroy(GameObject gameObject)
        {
            MarkDestroyed(gameObject);
            doomed.Add(gameObject);
        }

        static void MarkDestroyed(GameObject gameObject)
        {
            gameObject.destroyed = true;
            foreach (Transform child in gameObject.transform.children)
            {
                MarkDestroyed(child.gameObject);
            }
        }

        /// <summary>
        /// The key reads as down in Input.GetKeyDown for the next frame.
        /// </summary>
        public static void PressKey(string key)
        {
            lock (pressedKeys)
            {
                pressedKeys.Add(key);
            }
        }

        internal static bool KeyDown(string key)
        {
            return keysDown.Contains(key);
        }

        /// <summary>
        /// Moves the pointer onto the object (exit from the last one, enter on this one), then
        /// clicks it.
        /// </summary>
        public static void Click(GameObject target)
        {
            PointerEventData data = Point(target);
            if (hovered != target)
            {
                if (hovered != null)
                {
                    Raise<IPointerExitHandler>(hovered, h => h.OnPointerExit(data));
                }
                Raise<IPointerEnterHandler>(target, h => h.OnPointerEnter(data));
                hovered = target;
            }
            Raise<IPointerClickHandler>(target, h => h.OnPointerClick(data));
        }

        /// <summary>
        /// Begins a drag on one object, drags it once onto another and ends it there. The raycast
        /// then answers the drop object and its parents.
        /// </summary>
        public static void Drag(GameObject dragged, GameObject drop)
        {
            PointerEventData data = Point(dragged);
            Raise<IBeginDragHandler>(dragged, h => h.OnBeginDrag(data));
            data.position = Input.mousePosition = drop.transform.position;
            EventSystem.current.hit = drop;
            Raise<IDragHandler>(dragged, h => h.OnDrag(data));
            Raise<IEndDragHandler>(dragged, h => h.OnEndDrag(data));
        }

        static PointerEventData Point(GameObject target)
        {
            SynchronizationContext.SetSynchronizationContext(mainThread);
            Input.mousePosition = target.transform.position;
            return new PointerEventData(EventSystem.current) { position = target.transform.position };
        }

        /// <summary>
        /// Hands the event to the first enabled handler on the object or up its parents.
        /// </summary>
        static void Raise<T>(GameObject target, Action<T> call)
        {
            if (!target.InScene || !target.activeInHierarchy)
            {
                return;
            }
            for (Transform t = target.transform; t != null; t = t.parent)
            {
                T handler = t.gameObject.components.OfType<T>().FirstOrDefault(c => !(c is Behaviour b) || b.enabled);
                if (handler != null)
                {
                    Guard(() => call(handler));
                    return;
                }
            }
        }
    }
}
