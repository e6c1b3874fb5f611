// Stand-in for UnityEngine.UI (Unity UI): graphics, image and text, written for this project; not Unity's code.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public abstract class Graphic : UIBehaviour
    {
        private Color graphicColor = Color.white;

        public virtual Color color { get { return graphicColor; } set { graphicColor = value; } }

        /// <summary>
        /// When nothing is assigned, this stub gives null, unlike Unity, which then returns the
        /// graphic's default material.
        /// </summary>
        public virtual Material material { get; set; }

        public RectTransform rectTransform { get { return transform as RectTransform ?? GetComponent<RectTransform>(); } }
    }

    public abstract class MaskableGraphic : Graphic
    {
    }

    public class Image : MaskableGraphic
    {
        public enum FillMethod { Horizontal, Vertical, Radial90, Radial180, Radial360 }

        private float imageFillAmount = 1f;

        public Sprite sprite { get; set; }

        public FillMethod fillMethod { get; set; } = FillMethod.Radial360;

        public int fillOrigin { get; set; }

        public float fillAmount { get { return imageFillAmount; } set { imageFillAmount = Mathf.Clamp01(value); } }
    }

    public class Text : MaskableGraphic
    {
        private string textValue = "";

        public virtual string text { get { return textValue; } set { textValue = value ?? ""; } }
    }
}
