/*
 * Pulses a RectTransform between minScale and maxScale in a coroutine that Play starts and Stop
 * ends. Each period snaps to one end, tweens to the other over the duration and then waits that
 * same duration.
 */
namespace SoldeTro
{
    using System.Collections;

    using DG.Tweening;

    using UnityEngine;

    public class UIAnimScaleIdle : UIScale, IUIAnimation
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

        private bool direction;

        [SerializeField]
        private Vector3 minScale = Vector3.one;

        [SerializeField]
        private Vector3 maxScale = Vector3.one * 1.5f;

        #endregion Private Variables

        #region Public Methods

        public void Play()
        {
            this.direction = false;
            if (this.OnStart != null)
                this.OnStart();
            this.StartCoroutine("Loop");
        }

        public void Stop(bool complete = false)
        {
            this.StopCoroutine("Loop");
            // Killed without completing, so the scale stays wherever the pulse was; OnComplete is
            // raised only here, when complete is true.
            this.RectTransform.DOKill();
            if (complete)
            {
                if (this.OnComplete != null)
                    this.OnComplete();
            }
        }

        #endregion Public Methods

        #region Private Methods

        private IEnumerator Loop()
        {
            while (true)
            {
                if (!this.direction)
                {
                    this.RectTransform.localScale = this.minScale;

                    this.RectTransform.DOScale(this.maxScale, this.duration).SetEase(this.ease);
                    // The direction flips right away, not when the tween completes; with duration
                    // 0.5, minScale 1 and maxScale 1.5 the pulse runs 1 to 1.5 to 1 each second.
                    this.direction = true;
                }
                else
                {
                    this.RectTransform.localScale = this.maxScale;

                    this.RectTransform.DOScale(this.minScale, this.duration).SetEase(this.ease);
                    this.direction = false;
                }

                yield return new WaitForSeconds(this.duration);
            }
        }

        #endregion Private Methods
    }
}
