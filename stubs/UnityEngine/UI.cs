// A plain stand-in for part of the Unity engine (Canvas and UnityEngine.UI), written for this project.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public sealed class Canvas : Behaviour { }
}

namespace UnityEngine.UI
{
    public abstract class Graphic : Behaviour
    {
        Color m_Color = Color.white;

        public virtual Color color { get => m_Color; set => m_Color = value; }
    }

    public class Image : Graphic
    {
        Sprite m_Sprite;

        public Sprite sprite { get => m_Sprite; set => m_Sprite = value; }
    }

    public class Text : Graphic
    {
        string m_Text = "";

        public virtual string text { get => m_Text; set => m_Text = value ?? ""; }
    }

    public class Selectable : Behaviour
    {
        // Nothing here makes a selectable non-interactable.
        public virtual bool IsInteractable() => true;
    }

    public class Button : Selectable, IPointerClickHandler
    {
        [Serializable]
        public class ButtonClickedEvent : UnityEvent { internal object m_Owner; }

        ButtonClickedEvent m_OnClick = new ButtonClickedEvent();

        // Listeners added in code belong to this button only: a clone that got the original's
        // event (member-wise copy) starts with a fresh one, as Unity keeps runtime listeners.
        public ButtonClickedEvent onClick
        {
            get
            {
                if (m_OnClick == null || (m_OnClick.m_Owner != null && !ReferenceEquals(m_OnClick.m_Owner, this)))
                    m_OnClick = new ButtonClickedEvent();
                m_OnClick.m_Owner = this;
                return m_OnClick;
            }
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (!isActiveAndEnabled || !IsInteractable()) return;
            onClick.Invoke();
        }
    }
}
