// Stand-in for UnityEngine.UI (Unity UI): selectables and buttons, written for this project; not Unity's code.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public class Selectable : UIBehaviour
    {
        private bool isInteractable = true;

        public bool interactable { get { return isInteractable; } set { isInteractable = value; } }

        public virtual bool IsInteractable() { return isInteractable && isActiveAndEnabled; }
    }

    public class Button : Selectable, IPointerClickHandler
    {
        [Serializable]
        public class ButtonClickedEvent : UnityEvent { }

        private ButtonClickedEvent clicked = new ButtonClickedEvent();

        public ButtonClickedEvent onClick { get { return clicked; } set { clicked = value; } }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            // Clicks from any pointer button fire here, while Unity's Button reacts only to the
            // left button.
            if (IsInteractable()) clicked.Invoke();
        }
    }
}
