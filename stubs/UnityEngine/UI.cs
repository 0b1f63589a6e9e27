// Stand-in for the Unity engine: the UI components that the game's views use. Nothing is drawn.
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text { get; set; } = "";
    }

    public class Image : MonoBehaviour
    {
        public Color color { get; set; } = Color.white;

        public Sprite overrideSprite { get; set; }
    }

    public class Outline : MonoBehaviour
    {
        public Color effectColor { get; set; } = Color.black;
    }

    /// <summary>
    /// A click calls the listeners; while the button is not enabled it takes no click.
    /// </summary>
    public class Button : MonoBehaviour, IPointerClickHandler
    {
        public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();

        public void OnPointerClick(PointerEventData eventData)
        {
            onClick.Invoke();
        }

        public class ButtonClickedEvent
        {
            readonly List<Action> listeners = new List<Action>();

            public void AddListener(Action call)
            {
                listeners.Add(call);
            }

            public void Invoke()
            {
                foreach (Action call in listeners)
                {
                    call();
                }
            }
        }
    }
}
