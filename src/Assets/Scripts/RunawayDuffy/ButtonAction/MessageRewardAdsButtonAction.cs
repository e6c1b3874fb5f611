/*
 * Makes the reward-ad prompt button; its click shakes it and then asks the scene's UnityAdButton
 * to show a rewarded ad. Each time it is enabled it checks UnityAdButton's static cooldown. When
 * the cooldown is over the button is visible and pulsing; otherwise its image and input are turned
 * off and nextRewardMessage shows in its place. UnityAdButton also calls SetDisable here after a
 * finished ad.
 */
using DG.Tweening;
using UnityEngine;
using SoldeTro;
using Random = UnityEngine.Random;
using UnityEngine.UI;

namespace RunawayDuffy
{
    [RequireComponent(typeof(UIAnimScaleIdle))]
    public class MessageRewardAdsButtonAction : ButtonAction
    {
        public const int RewardCoin = 75;
        public const float CoinCountDuration = 1f;
        private UIAnimScaleIdle uiAnimScaleIdle;
        private RectTransform rectTransform;
        private Vector3 originalPosition;
        private Vector3 originalScale;
        [SerializeField] private GameObject nextRewardMessage;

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

            // Hidden at first; OnEnable, which Unity runs after this Awake, decides the real
            // state.
            nextRewardMessage.SetActive(false);
            CheckConstraint();
            OnClickEvent(() =>
            {
                Sequence seq = DOTween.Sequence();
                seq.Append(rectTransform.DOShakeAnchorPos(0.2f, 10.0f));
                seq.Append(rectTransform.DOShakeScale(0.2f));
                seq.OnStart(() =>
                {
                    FXPlayer.Instance.Source = FXCategory.UIButtonClick;
                });
                seq.OnComplete(() =>
                {
                    rectTransform.anchoredPosition3D = originalPosition;
                    rectTransform.localScale = originalScale;
                    // FindObjectOfType returns the first active UnityAdButton it finds; ShowAd
                    // itself does nothing unless an ad is ready and the cooldown is over.
                    FindObjectOfType<UnityAdButton>().ShowAd();
                });
            });
            base.Awake();
        }

        public void SetEnable()
        {
            nextRewardMessage.SetActive(false);
            GetComponent<Image>().enabled = true;
            GetComponent<Button>().interactable = true;
            // Play uses uiAnimScaleIdle, which Awake has already set by the time OnEnable calls
            // this.
            uiAnimScaleIdle.Play();
        }

        public void SetDisable()
        {
            nextRewardMessage.SetActive(true);
            GetComponent<Image>().enabled = false;
            GetComponent<Button>().interactable = false;
        }

        private void OnEnable()
        {
            // This reads UnityAdButton's static delay and last show time. Before any UnityAdButton
            // has run Awake, DelayMinute is 0 and the last show time is DateTime's default, so
            // LastTime is negative and the enabled branch is taken.
            if (UnityAdButton.IsTimeOver())
            {
                SetEnable();
            }
            else
            {
                SetDisable();
            }
        }
    }
}
