/*
 * Drives the rewarded-ad button and holds the static cooldown it shares with the message-style
 * reward button. Awake sets the delay key and length and loads the last finished-ad time from
 * PlayerPrefs, and IsTimeOver compares that time plus the delay against the clock. A click while
 * usable plays a sound and calls ShowAd, which shows a Unity Ads rewarded video only if an ad is
 * ready and the cooldown is over. A finished ad records the time, locks both buttons and runs the
 * reward callback that plays effects and counts coins. While the cooldown runs, TimeUpdate shows
 * the remaining time each second.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using SoldeTro;
using UnityEngine.Advertisements;
using Random = UnityEngine.Random;
using Spine.Unity;
using DG.Tweening;
using System;
using System.Collections.Generic;

namespace RunawayDuffy
{
    public class UnityAdButton : ButtonAction
    {
        /// <summary>
        /// Number of coins passed to the current scene's coin counter after each finished ad.
        /// </summary>
        public const int                    RewardCoin = 75;

        /// <summary>
        /// These are static, so every instance and MessageRewardAdsButtonAction share one cooldown;
        /// Awake assigns both.
        /// </summary>
        public static int   DelayMinute { get; set; }
        public static string DelayKey { get; set; }
        /// <summary>
        /// Remaining cooldown: with DelayMinute 6 and an ad finished 2 min 30 s ago, this is 6:00 −
        /// 2:30 = 3:30. It turns negative once more than six minutes have passed.
        /// </summary>
        public static TimeSpan LastTime { get { return new TimeSpan(0, DelayMinute, 0) - ElapsedTime; } }

        private static DateTime             lastShowTime;
        public static DateTime LastShowTime { get { return lastShowTime; } set { lastShowTime = value; } }

        /// <summary>
        /// Uses local DateTime.Now, the same clock the finish time is recorded with.
        /// </summary>
        private static TimeSpan ElapsedTime { get { return DateTime.Now - lastShowTime; } }

        /// <summary>
        /// Returns false while LastTime is zero or positive and true once it is negative; at
        /// exactly 6:00 elapsed, LastTime is 0 and this still returns false.
        /// </summary>
        public static bool IsTimeOver()
        {
            if( LastTime.Ticks >= 0 )
            {
                if( LastTime.Minutes >= 0 ) 
                {
                    if (LastTime.Seconds >= 0) {
                        return false;
                    }
                }
            }

            return true;
        }

        [SerializeField] [Header("Button On Off")]
        private Material                            activeMaterials;

        [SerializeField]
        private Material                            disableMaterials;

        /// <summary>
        /// Refreshed with UpdateButton after a reward is granted.
        /// </summary>
        [SerializeField] [Header("Update Data")]
        private GachaButtonAction                   gachaButtonAction;

        /// <summary>
        /// Invoked only for a Finished result; Awake assigns it.
        /// </summary>
        private Action                              finishReward;

        public Action OnFinishReward { set { finishReward = value; } }

        private Text remainingTimeText;
        private SkeletonGraphic skeletonGraphic;
        private RectTransform skeletonGraphicRectTransform;
        private Vector3 originalPosition;
        private Vector3 originalScale;

        public override void CheckConstraint()
        {
            if (IsTimeOver())
            {
                Constraint = true;
            }
            else
            {
                Constraint = false;
            }
        }

        /// <summary>
        /// Returns silently when no ad is ready or the cooldown is still running, so callers such
        /// as the message button can call it without checking either.
        /// </summary>
        public void ShowAd()
        {
            if (Advertisement.IsReady() && IsTimeOver()) {
                // The "rewardedVideo" placement is shown, and its outcome is delivered to
                // HandleAdResult.
                Advertisement.Show("rewardedVideo", new ShowOptions() { resultCallback = HandleAdResult });
            }
        }

        private void HandleAdResult(ShowResult result)
        {
            switch (result)
            {
                case ShowResult.Finished:
                    // Only a finished ad starts a new cooldown; a skipped or failed ad leaves the
                    // previous time in place, so the button stays usable.
                    LastShowTime = DateTime.Now;

                    // The time is saved as text under DelayKey so Awake can restore the cooldown
                    // in a later session.
                    PlayerPrefs.SetString(DelayKey, LastShowTime.ToString());

                    // The message reward button is locked only if one exists among the active
                    // objects.
                    MessageRewardAdsButtonAction btnAction = FindObjectOfType<MessageRewardAdsButtonAction>();
                    Debug.Log("btnAction : " + btnAction);
                    if( btnAction != null )
                    {
                        FindObjectOfType<MessageRewardAdsButtonAction>().SetDisable();
                    }

                    if (finishReward != null)
                    {
                        finishReward();
                    }
                    break;
                case ShowResult.Skipped:
                    Debug.Log("Ad Skipped");
                    break;
                case ShowResult.Failed:
                    Debug.Log("Ad Failed");
                    break;
            }
        }

        protected override void Awake()
        {
            // These must be set before the PlayerPrefs read below and before IsTimeOver is used.
            DelayKey = "PUMP_UNITYADS_DELAY_REWARD";
            DelayMinute = 6;

            // Reads the saved finish time. With nothing saved, the default is the six-minute delay
            // span written as text, which Convert.ToDateTime then parses.
            LastShowTime = System.Convert.ToDateTime( PlayerPrefs.GetString(DelayKey, new TimeSpan(0, DelayMinute, 0).ToString()));
           
            remainingTimeText = GetComponentInChildren<Text>();
            skeletonGraphic = GetComponentInChildren<SkeletonGraphic>();
            skeletonGraphicRectTransform = skeletonGraphic.GetComponent<RectTransform>();
            originalPosition = skeletonGraphicRectTransform.anchoredPosition3D;
            originalScale = skeletonGraphicRectTransform.localScale;

            // Computed before the handlers are registered and before base.Awake runs.
            CheckConstraint();

            OnSetActive(() =>
            {
                SetEnable();
                
            });
            OnSetDisable(() =>
            {
                SetDisable();
            });
            OnClickEvent(() =>
            {
                if (Constraint)
                {
                    // Stops the periodic shake and resets the graphic before the sound plays;
                    // ShowAd runs in the callback handed to Utility.DelayAction with that sound.
                    StopCoroutine("RewardAdsUpdate");
                    skeletonGraphicRectTransform.anchoredPosition3D = originalPosition;
                    skeletonGraphicRectTransform.localScale = originalScale;
                    StartCoroutine(Utility.DelayAction(FXPlayer.Instance.Play(FXCategory.BlockPerfect), () =>
                    {
                        ShowAd();
                    }));
                }
                else
                {
                    // Sound Access Denied
                    FXPlayer.Instance.Source = FXCategory.CostumeLock;
                    Sequence seq = DOTween.Sequence();
                    seq.Append(skeletonGraphicRectTransform.DOShakeAnchorPos(0.2f, 10.0f));
                    seq.Append(skeletonGraphicRectTransform.DOShakeScale(0.2f));
                    seq.OnComplete(() =>
                    {
                        skeletonGraphicRectTransform.anchoredPosition3D = originalPosition;
                        skeletonGraphicRectTransform.localScale = originalScale;
                    });
                }
            });
            // The reward plays the gold sound, turns off the finger guide, starts the coin rain
            // and locks this button. It then adds RewardCoin through the result scene's controller
            // or, in any other scene, the costume canvas controller, and finally refreshes the
            // gacha button.
            OnFinishReward = () =>
            {
                FXPlayer.Instance.Source = FXCategory.DropGold02;
                FingerGuideControl.TurnOff(FingerGuideControl.ConditionType.RewardAdsButton);
                Singleton<CoinRainControl>.Instance.Play();
                SetDisable();
                // In the result scene, the message reward button is locked too if one is present.
                if (SoldeTro.SceneManager.Scene == SceneCategory.Result) {
                    SceneControl<ResultControl>.Instance.CountCoins(RewardCoin);
                    if(FindObjectsOfType<MessageRewardAdsButtonAction>().Length > 0) { 
                        FindObjectOfType<MessageRewardAdsButtonAction>().SetDisable();
                    }
                   
                } else {
                    SceneControl<CostumeCanvasControl>.Instance.CountCoins(RewardCoin);
                }
                gachaButtonAction.UpdateButton();
            };

            base.Awake();
        }

        /// <summary>
        /// Shows the ready look and sets Constraint true without re-checking the timer.
        /// </summary>
        private void SetEnable()
        {
            skeletonGraphic.material = activeMaterials;
            skeletonGraphic.timeScale = 1.0f;
            remainingTimeText.gameObject.SetActive(false);
            Constraint = true;
        }

        /// <summary>
        /// Starts the one-second countdown by name; TimeUpdate switches the button back to ready on
        /// its own when the cooldown ends.
        /// </summary>
        private void SetDisable()
        {
            remainingTimeText.gameObject.SetActive(true);
            skeletonGraphic.material = disableMaterials;
            skeletonGraphic.timeScale = 0.0f;
            StartCoroutine("TimeUpdate");
            Constraint = false;
        }

        private void Start()
        {
            // Without the reward-ads tutorial flag the button is deactivated; otherwise the
            // periodic shake starts only when an ad may already be watched.
            if (LocalFileSystem<FileSystem, GameData>.FileData.TutorialRewardAds)
            {
                if (Constraint)
                {
                    StartCoroutine("RewardAdsUpdate");
                }
            }
            else
            {
                gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Every 4 s it queues a 0.2 s position shake and a 0.2 s scale shake, then restores the
        /// resting pose; it runs until the click handler stops it by name.
        /// </summary>
        private IEnumerator RewardAdsUpdate()
        {
            while (true)
            {
                Sequence seq = DOTween.Sequence();
                seq.Append(skeletonGraphicRectTransform.DOShakeAnchorPos(0.2f, 10.0f));
                seq.Append(skeletonGraphicRectTransform.DOShakeScale(0.2f));
                seq.OnComplete(() =>
                {
                    skeletonGraphicRectTransform.anchoredPosition3D = originalPosition;
                    skeletonGraphicRectTransform.localScale = originalScale;
                });

                yield return new WaitForSeconds(4f);
            }
        }

        /// <summary>
        /// Polls the cooldown each second. Once it is over the button becomes ready and the
        /// coroutine stops itself; otherwise the text shows LastTime as hh:mm:ss, so 3 min 30 s
        /// left shows 00:03:30.
        /// </summary>
        private IEnumerator TimeUpdate()
        {
            while (true)
            {
                if (IsTimeOver() )
                {
                    Constraint = true;
                    skeletonGraphic.material = activeMaterials;
                    skeletonGraphic.timeScale = 1.0f;
                    remainingTimeText.gameObject.SetActive(false);
                    StopCoroutine("TimeUpdate");
                }
                else
                {
                    Constraint = false;
                    skeletonGraphic.material = disableMaterials;
                    skeletonGraphic.timeScale = 0.0f;
                    remainingTimeText.gameObject.SetActive(true);
                    // Each component reads LastTime separately, and each read takes the current
                    // clock.
                    remainingTimeText.text = string.Format("{0:D2}:{1:D2}:{2:D2}",
                        LastTime.Hours, LastTime.Minutes, LastTime.Seconds);
                }
                yield return new WaitForSeconds(1f);
            }
        }
    }
}
