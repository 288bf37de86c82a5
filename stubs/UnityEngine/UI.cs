// Stand-in for Unity's UI (UnityEngine.UI) and events (UnityEngine.Events): components that hold the
// values the game gives them; a Button's onClick is invoked by the host (a test's click). Listeners are
// copied by Instantiate, as a prefab's Inspector listeners are.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public abstract class UnityEventBase
    {
        protected readonly List<UnityAction> listeners = new List<UnityAction>();
        public void RemoveAllListeners() { listeners.Clear(); }

        // Instantiate copies the listeners (as the Inspector's persistent ones), pointed at the copied objects.
        internal UnityEventBase Copy(Func<object, object> map)
        {
            var copy = (UnityEventBase)Activator.CreateInstance(GetType());
            foreach (UnityAction a in listeners)
            {
                object target = a.Target == null ? null : map(a.Target);
                copy.listeners.Add(target == a.Target ? a : (UnityAction)Delegate.CreateDelegate(typeof(UnityAction), target, a.Method));
            }
            return copy;
        }
    }

    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) { listeners.Add(call); }
        public void Invoke() { foreach (UnityAction a in listeners.ToArray()) a(); }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public class Graphic : Behaviour
    {
        public Color color = Color.white;
    }

    public class Text : Graphic
    {
        public string text = "";
        public Font font;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        public float fillAmount = 1f;
    }

    public class Button : Behaviour
    {
        public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick = new ButtonClickedEvent();
    }

    public class Shadow : Behaviour
    {
        public Color effectColor = new Color(0f, 0f, 0f, 0.5f);
    }
    public class Outline : Shadow { }

    public class ScrollRect : Behaviour { }
    public class LayoutElement : Behaviour { }
}

namespace UnityEngine
{
    public class CanvasGroup : Component
    {
        public float alpha = 1f;
    }
}
