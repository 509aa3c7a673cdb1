// Stand-in for Unity's UI: a button's click listeners and a label's text, no drawing.
using System;

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        public class ButtonClickedEvent
        {
            private Action _listeners;

            public void AddListener(Action listener)
            {
                _listeners += listener;
            }

            public void Invoke()
            {
                _listeners?.Invoke();
            }
        }

        public ButtonClickedEvent onClick { get; private set; } = new ButtonClickedEvent();

        // Listeners added at run time are not copied with a prefab, so a copy starts with none.
        private void Awake()
        {
            onClick = new ButtonClickedEvent();
        }
    }

    public class Text : MonoBehaviour
    {
        public string text { get; set; }
    }
}
