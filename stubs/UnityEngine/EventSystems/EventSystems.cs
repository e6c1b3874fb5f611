// Stand-in for UnityEngine.EventSystems (Unity UI): event system, pointer events and handlers, written for this project; not Unity's code.
namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour
    {
    }

    public class EventSystem : UIBehaviour
    {
        public static EventSystem current { get; set; }

        protected virtual void OnEnable() { current = this; }

        protected virtual void OnDisable() { if (current == this) current = null; }
    }

    public abstract class BaseInputModule : UIBehaviour
    {
    }

    public class StandaloneInputModule : BaseInputModule
    {
        public bool forceModuleActive { get; set; }
    }

    public abstract class BaseRaycaster : UIBehaviour
    {
    }

    public class BaseEventData
    {
        public BaseEventData(EventSystem eventSystem) { }
    }

    public class PointerEventData : BaseEventData
    {
        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }

        public Vector2 position { get; set; }
        public Vector2 delta { get; set; }
    }

    public interface IEventSystemHandler { }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }

    // What the host uses to send pointer events to an object, as the input module does for the object under the
    // pointer: the event goes to the nearest object, from go up through its parents, that has an enabled handler.
    public static class PointerInput
    {
        public static bool Click(GameObject go) { return Send<IPointerClickHandler>(go, 0f, (h, d) => h.OnPointerClick(d)); }

        public static bool Down(GameObject go) { return Send<IPointerDownHandler>(go, 0f, (h, d) => h.OnPointerDown(d)); }

        public static bool Up(GameObject go) { return Send<IPointerUpHandler>(go, 0f, (h, d) => h.OnPointerUp(d)); }

        public static bool Drag(GameObject go, float dx) { return Send<IDragHandler>(go, dx, (h, d) => h.OnDrag(d)); }

        private static bool Send<T>(GameObject go, float dx, System.Action<T, PointerEventData> method) where T : class
        {
            if (go == null || !go.activeInHierarchy || !UnityEngine.UI.GraphicRaycaster.PointerAllowed(go)) return false;
            for (Transform t = go.transform; t != null; t = t.parent)
            {
                bool handled = false;
                foreach (T handler in t.gameObject.GetComponents<T>())
                {
                    if (handler is Behaviour b && !b.isActiveAndEnabled) continue;
                    method(handler, new PointerEventData(EventSystem.current) { delta = new Vector2(dx, 0f) });
                    handled = true;
                }
                if (handled) return true;
            }
            return false;
        }
    }
}
