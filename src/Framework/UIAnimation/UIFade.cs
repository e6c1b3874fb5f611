/*
 * Base for the fade animations: on Awake it gathers every Image and Text on the object and its
 * children and records each one's color in a parallel list, so index i of Images matches index i
 * of ImageColorList. Subclasses read these lists to learn each element's resting color.
 */
namespace SoldeTro
{
    using System;
    using System.Collections.Generic;

    using UnityEngine;
    using UnityEngine.UI;

    // 해당 오브젝트에 붙어 있는 Image, Text 컴포넌트들을 받아서 일괄적으로 이펙트들을 적용하는 스크립트
    public class UIFade : MonoBehaviour
    {
        public Action OnStart { get { return this.start; } set { this.start = value; } }
        public Action OnComplete { get { return this.complete; } set { this.complete = value; } }

        public Image[] Images { get { return this.images; } }
        public List<Color> ImageColorList { get { return this.imageColorList; } }

        public Text[] Texts { get { return this.texts; } }
        public List<Color> TextColorList { get { return this.textColorList; } }

        private Image[] images;
        private Text[] texts;

        private Action start;
        private Action complete;

        private List<Color> imageColorList = new List<Color>();
        private List<Color> textColorList = new List<Color>();

        private void Awake()
        {
            // 어찌되었든 awake에서 초기화
            this.start = null;
            this.complete = null;

            // GetComponentsInChildren also returns this object's own components and by default
            // skips inactive children, so elements under inactive objects are not collected.
            this.images = this.GetComponentsInChildren<Image>();
            this.texts = this.GetComponentsInChildren<Text>();

            this.imageColorList.Clear();
            for (int i = 0; i < this.images.Length; ++i)
            {
                this.imageColorList.Add(this.images[i].color);
            }

            this.textColorList.Clear();
            for (int i = 0; i < this.texts.Length; ++i)
            {
                this.textColorList.Add(this.texts[i].color);
            }
        }
    }
}
