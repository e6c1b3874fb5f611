/*
 * Makes a pulsing UI button that asks the IAPControl singleton to start the no-ads purchase after
 * its click shake. The resting pose is saved in Awake, before Start starts the idle scale
 * animation, and restored when the shake ends.
 */
using DG.Tweening;
using UnityEngine;
using SoldeTro;
using Random = UnityEngine.Random;

namespace RunawayDuffy
{
    [RequireComponent(typeof(UIAnimScaleIdle))]
    public class MessageTVButtonAction : ButtonAction
    {
        private UIAnimScaleIdle uiAnimScaleIdle;
        private RectTransform rectTransform;
        private Vector3 originalPosition;
        private Vector3 originalScale;

        public override void CheckConstraint()
        {
            Constraint = true;
        }

        protected override void Awake()
        {
            uiAnimScaleIdle = GetComponent<UIAnimScaleIdle>();
            rectTransform = GetComponent<RectTransform>();
            originalPosition = rectTransform.anchoredPosition3D;
            originalScale = rectTransform.localScale;

            CheckConstraint();

            OnClickEvent(() =>
            {
                Sequence seq = DOTween.Sequence();
                seq.Append(rectTransform.DOShakeAnchorPos(0.2f, 10.0f));
                seq.Append(rectTransform.DOShakeScale(0.2f));
                seq.OnStart(() =>
                {
                    // The click sound is selected when the shake starts, so it is heard before the
                    // purchase call.
                    FXPlayer.Instance.Source = FXCategory.UIButtonClick;
                });
                seq.OnComplete(() =>
                {
                    rectTransform.anchoredPosition3D = originalPosition;
                    rectTransform.localScale = originalScale;
                    // The purchase request is made only after the 0.4 s shake has finished and the
                    // pose has been restored.
                    Singleton<IAPControl>.Instance.BuyNoAds();
                });
            });
            base.Awake();
        }

        private void Start()
        {
            uiAnimScaleIdle.Play();
        }
    }
}
