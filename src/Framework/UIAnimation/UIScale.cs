/*
 * Holds the RectTransform and the OnStart and OnComplete callbacks that the scale animations use;
 * the RectTransform is looked up on first use and cached.
 */
namespace SoldeTro
{
    using System;

    using UnityEngine;

    public class UIScale : MonoBehaviour
    {
        #region Public Variables

        /// <summary>
        /// Gives null if the object has no RectTransform.
        /// </summary>
        public RectTransform RectTransform { get { if (this.rectTransform == null) { this.rectTransform = this.GetComponent<RectTransform>(); } return this.rectTransform; } }

        public Action OnStart { get { return this.start; } set { this.start = value; } }

        public Action OnComplete { get { return this.complete; } set { this.complete = value; } }

        #endregion Public Variables

        #region Private Variables

        private RectTransform rectTransform;

        private Action start;

        private Action complete;

        #endregion Private Variables
    }
}
