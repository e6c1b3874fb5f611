// Stand-in for UnityEngine.Canvas and UnityEngine.UI canvas parts (Unity UI), written for this project; not Unity's code.
using UnityEngine.EventSystems;

namespace UnityEngine
{
    [RequireComponent(typeof(RectTransform))]
    public sealed class Canvas : Behaviour
    {
        public int sortingOrder { get; set; }
    }
}

namespace UnityEngine.UI
{
    [RequireComponent(typeof(Canvas))]
    public class CanvasScaler : UIBehaviour
    {
        public Vector2 referenceResolution { get; set; } = new Vector2(800f, 600f);
    }

    [RequireComponent(typeof(Canvas))]
    public class GraphicRaycaster : BaseRaycaster
    {
        // False when a GraphicRaycaster in go's parents is disabled: its canvas takes no pointer events then.
        public static bool PointerAllowed(GameObject go)
        {
            GraphicRaycaster raycaster = go.GetComponentInParent<GraphicRaycaster>();
            return raycaster == null || raycaster.enabled;
        }
    }
}
