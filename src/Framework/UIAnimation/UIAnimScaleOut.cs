/*
 * Shrinks a RectTransform from its current scale to targetScale, zero by default, raising OnStart
 * and OnComplete from the tween.
 */
namespace SoldeTro
{
    using DG.Tweening;

    using UnityEngine;

    public class UIAnimScaleOut : UIScale, IUIAnimation
    {
        #region Public Variables

        public float Duration { get { return this.duration; } set { this.duration = value; } }

        public Ease EaseType { get { return this.ease; } set { this.ease = value; } }

        #endregion Public Variables

        #region Serialize Variables

        [SerializeField]
        private float duration;

        [SerializeField]
        private Ease ease;

        [SerializeField]
        private Vector3 targetScale = Vector3.zero;

        #endregion Serialize Variables

        #region Public Methods

        public void Play()
        {
            // No starting scale is set, so a second Play begins from wherever the last one left
            // the scale.
            this.RectTransform.DOScale(this.targetScale, this.duration).SetEase(this.ease)
                .OnStart(() => { if (this.OnStart != null) this.OnStart(); })
                .OnComplete(() => { if (this.OnComplete != null) this.OnComplete(); });
        }

        public void Stop(bool complete = false)
        {
            // complete true jumps to targetScale and raises OnComplete; false freezes mid-shrink.
            this.RectTransform.DOKill(complete);
        }

        #endregion Public Methods
    }
}
