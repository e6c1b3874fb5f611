/*
 * Slides a RectTransform from a fixed anchored start position to where it rested when Play was
 * called, raising OnStart and OnComplete from the tween.
 */
namespace SoldeTro
{
    using DG.Tweening;

    using UnityEngine;

    public class UIAnimMoveIn : UIMove, IUIAnimation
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
        private Vector2 start;

        #endregion Serialize Variables

        #region Public Methods

        public void Play()
        {
            this.RectTransform.DOKill(true);    // 이전 이동을 끝내고 그 도착 위치를 목표로
            // Example: resting at (0,0) with start (0,-500), the panel jumps to (0,-500) and
            // slides up; a Play during a slide still targets (0,0) because the previous tween was
            // finished first.
            Vector2 end = this.RectTransform.anchoredPosition;

            this.RectTransform.anchoredPosition = this.start;

            this.RectTransform.DOAnchorPos(end, this.duration)
                .SetEase(this.ease)
                .OnStart(() => { if (this.OnStart != null) this.OnStart(); })
                .OnComplete(() => { if (this.OnComplete != null) this.OnComplete(); });
        }

        public void Stop(bool complete = false)
        {
            // Stops in place, leaving the panel mid-slide; OnComplete is raised only by the
            // explicit call.
            this.RectTransform.DOKill();

            if (complete)
            {
                if (this.OnComplete != null)
                    this.OnComplete();
            }
        }

        #endregion Public Methods
    }
}
