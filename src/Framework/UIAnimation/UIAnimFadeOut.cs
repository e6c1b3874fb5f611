/*
 * Fades every Image under the object from its current color to the same RGB at alpha 0, with
 * OnStart and OnComplete tied to the first Image's tween. Stop leaves all Images transparent,
 * while Reset puts back their recorded colors. Both read ImageColorList by index, where the
 * Awake-time colors sit at the front.
 */
namespace SoldeTro
{
    using DG.Tweening;

    using UnityEngine;

    public class UIAnimFadeOut : UIFade, IUIAnimation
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

        #region Public Methods

        public void Play()
        {
            for (int i = 0; i < this.Images.Length; ++i)
            {
                Color targetColor = this.Images[i].color;
                // Appended after the Awake entries, so index i used by Stop and Reset still points
                // at the Awake-time color.
                this.ImageColorList.Add(targetColor);
                Color clearColor = new Color(targetColor.r, targetColor.g, targetColor.b, 0f);
                if (i == 0)
                    this.Images[i].DOColor(clearColor, this.duration)
                        .SetEase(this.ease)
                        .OnStart(() => { if (this.OnStart != null) this.OnStart(); })
                        .OnComplete(() => { if (this.OnComplete != null) this.OnComplete(); });
                else
                    this.Images[i].DOColor(clearColor, this.duration).SetEase(this.ease);
            }
        }

        public void Stop(bool complete = false)
        {
            for (int i = 0; i < this.Images.Length; ++i)
            {
                // Only the first tween carries OnComplete, so only it can be completed;
                // DOKill(true) on it raises that callback, while the others are killed in place.
                if (i == 0)
                    this.Images[i].DOKill(complete);
                else
                    this.Images[i].DOKill(false);
                Color targetColor = this.ImageColorList[i];
                this.Images[i].color = new Color(targetColor.r, targetColor.g, targetColor.b, 0f);
            }
        }

        public void Reset(bool complete = false)
        {
            for (int i = 0; i < this.Images.Length; ++i)
            {
                if (i == 0)
                    this.Images[i].DOKill(complete);
                else
                    this.Images[i].DOKill(false);
                this.Images[i].color = this.ImageColorList[i];
            }
        }

        #endregion Public Methods
    }
}
