/*
 * Shows a button that is always usable and idles with a scale animation. A click assigns the
 * button-click effect and plays a 0.4 s shake. It then restores the cached pose and calls
 * BuyBonusReward on the IAPControl singleton.
 */
using UnityEngine;
using SoldeTro;
using DG.Tweening;

namespace RunawayDuffy
{
    /// <summary>
    /// RequireComponent ensures the UIAnimScaleIdle fetched in Awake exists.
    /// </summary>
    [RequireComponent(typeof(UIAnimScaleIdle))]
    public class MessageGoldButtonAction : ButtonAction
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
            // Resting pose captured before any shake, used by OnComplete.
            originalPosition = rectTransform.anchoredPosition3D;
            originalScale = rectTransform.localScale;

            CheckConstraint();

            OnClickEvent(() =>
            {
                Sequence s = DOTween.Sequence();
                // The effect is assigned when the sequence starts, before the 0.2 s position and
                // 0.2 s scale shakes.
                s.OnStart(() =>
                {
                    FXPlayer.Instance.Source = FXCategory.UIButtonClick;
                })
                    .Append(rectTransform.DOShakeAnchorPos(
                    0.2f,
                    10,
                    100,
                    90,
                    false))
                .Append(rectTransform.DOShakeScale(0.2f, 0.1f, 100, 180))
                .OnComplete(() =>
                {
                    rectTransform.anchoredPosition3D = originalPosition;
                    rectTransform.localScale = originalScale;


                    // The purchase is requested only after the shake has finished and the pose is
                    // restored.
                    Singleton<IAPControl>.Instance.BuyBonusReward();
                });
            });

            base.Awake();
        }

        private void Start()
        {
            // Started in Start, after Awake has cached the component.
            uiAnimScaleIdle.Play();
        }
    }
}
