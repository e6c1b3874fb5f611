/*
 * Makes every Image and Text collected by UIFade pulse endlessly between fully transparent and its
 * recorded color. Play raises OnStart and starts the Loop coroutine by name; each period starts
 * one fade per element and then waits the duration. Stop ends the coroutine, kills the tweens and
 * puts every element back to its recorded color. The direction flag is shared between the
 * coroutine and the completion callback of the first element's tween, which flips it for the next
 * period.
 */
namespace SoldeTro
{
    using System.Collections;

    using DG.Tweening;

    using UnityEngine;

    public class UIAnimFadeIdle : UIFade, IUIAnimation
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

        /// <summary>
        /// False means the next period fades in, true fades out; only the first Image's or first
        /// Text's tween completion changes it, so with no Images and no Texts it stays false.
        /// </summary>
        private bool direction;

        [SerializeField]
        private Color initialColor = new Color(1f, 1f, 1f, 0f);

        [SerializeField]
        private Color targetColor = Color.white;

        #endregion Private Variables

        #region Public Methods

        public void Play()
        {
            this.direction = false;
            if (this.OnStart != null)
                this.OnStart();
            // Started by name so Stop can end it with StopCoroutine("Loop"); a second Play without
            // Stop runs a second loop alongside the first.
            this.StartCoroutine("Loop");
        }

        public void Stop(bool complete = false)
        {
            StopCoroutine("Loop");
            for (int i = 0; i < Images.Length; ++i)
            {
                // With complete true each tween jumps to its end first, but the next line
                // overwrites the color anyway, so complete only decides whether OnComplete is
                // raised.
                Images[i].DOKill(complete);
                Images[i].color = this.ImageColorList[i];
            }
            for (int i = 0; i < this.Texts.Length; ++i)
            {
                Texts[i].DOKill(complete);
                Texts[i].color = this.TextColorList[i];
            }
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
                    for (int i = 0; i < Images.Length; ++i)
                    {
                        // Alpha is forced to 0 before tweening up to the recorded color, so each
                        // fade-in starts from invisible wherever the last period stopped.
                        this.Images[i].color = new Color(
                            this.ImageColorList[i].r,
                            this.ImageColorList[i].g,
                            this.ImageColorList[i].b,
                            0f);
                        if (i == 0)
                            this.Images[i].DOColor(this.ImageColorList[i], this.duration).SetEase(this.ease).OnComplete(() => { this.direction = true; });
                        else
                            this.Images[i].DOColor(this.ImageColorList[i], this.duration).SetEase(this.ease);
                    }
                    for (int i = 0; i < this.Texts.Length; ++i)
                    {
                        this.Texts[i].color = new Color(
                            this.TextColorList[i].r,
                            this.TextColorList[i].g,
                            this.TextColorList[i].b,
                            0f);
                        if (i == 0)
                            this.Texts[i].DOColor(this.TextColorList[i], this.duration).SetEase(this.ease).OnComplete(() => { this.direction = true; });
                        else
                            this.Texts[i].DOColor(this.TextColorList[i], this.duration).SetEase(this.ease);
                    }
                }
                else
                {
                    for (int i = 0; i < Images.Length; ++i)
                    {
                        // Snaps to the recorded color before fading toward the same RGB at alpha
                        // 0.
                        this.Images[i].color = this.ImageColorList[i];

                        Color clearColor = new Color(
                            this.ImageColorList[i].r,
                            this.ImageColorList[i].g,
                            this.ImageColorList[i].b,
                            0f);
                        if (i == 0)
                            this.Images[i].DOColor(clearColor, this.duration).SetEase(this.ease).OnComplete(() => { this.direction = false; });
                        else
                            this.Images[i].DOColor(clearColor, this.duration).SetEase(this.ease);
                    }
                    for (int i = 0; i < this.Texts.Length; ++i)
                    {
                        this.Texts[i].color = this.TextColorList[i];

                        Color clearColor = new Color(
                            this.TextColorList[i].r,
                            this.TextColorList[i].g,
                            this.TextColorList[i].b,
                            0f);
                        if (i == 0)
                            this.Texts[i].DOColor(clearColor, this.duration).SetEase(this.ease).OnComplete(() => { this.direction = false; });
                        else
                            this.Texts[i].DOColor(clearColor, this.duration).SetEase(this.ease);
                    }
                }

                // One period lasts the tween duration, so with duration 0.5 a fade-in plus a
                // fade-out takes one second.
                yield return new WaitForSeconds(this.duration);
            }
        }

        #endregion Private Methods
    }
}
