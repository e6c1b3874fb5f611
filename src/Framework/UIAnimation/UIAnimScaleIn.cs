/*
 * Grows a RectTransform from initialScale, zero by default, to the scale it had when Play was
 * called, raising OnStart and OnComplete from the tween.
 */
namespace SoldeTro
{
    using DG.Tweening;

    using UnityEngine;

    public class UIAnimScaleIn : UIScale, IUIAnimation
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

        #endregion Serialize Variables

        #region Private Variables

        [SerializeField]
        private Vector3 initialScale = Vector3.zero;

        #endregion Private Variables

        #region Public Methods

        public void Play()
        {
            this.RectTransform.DOKill(true);    // 이전 확대를 끝내고 그 크기를 목표로
            // Read after any earlier grow has been finished, so a repeated Play targets the full
            // scale rather than a half-grown one.
            Vector3 targetScale = this.RectTransform.localScale;
            this.RectTransform.localScale = this.initialScale;

            this.RectTransform.DOScale(targetScale, this.duration).SetEase(this.ease)
                .OnStart(() => { if (this.OnStart != null) this.OnStart(); })
                .OnComplete(() => { if (this.OnComplete != null) this.OnComplete(); });
        }

        public void Stop(bool complete = false)
        {
            // With complete true the tween jumps to the target scale and its OnComplete runs;
            // otherwise the scale stays mid-grow and no callback is raised.
            this.RectTransform.DOKill(complete);
        }

        #endregion Public Methods
    }
}
