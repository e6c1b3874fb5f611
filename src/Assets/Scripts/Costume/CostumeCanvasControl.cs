/*
 * Drives the costume screen's canvas. It adds coins to the saved total and animates the on-screen
 * number up to it. Each costume-category button plays a click sound and then opens that category
 * through LoadingCostumeControl, and the back button returns to where the screen was opened from.
 * On Start it places the bottom panel according to the saved NoAds flag, starts background music
 * and asks the scene's AdmobBannerControl to show a banner.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using SoldeTro;

namespace RunawayDuffy
{
    public class CostumeCanvasControl : SceneControl<CostumeCanvasControl>
    {
        private const float CoinCountDuration = 1.0f;

        [SerializeField]
        private Text numberOfCoins;
        [SerializeField]
        private RectTransform bottomPanelRectTransform;

        /// <summary>
        /// The saved coin total changes at once and only the label animates. The label text must
        /// parse as an int, because it is the tween's starting value.
        /// </summary>
        public void CountCoins(int addCoins)
        {
            LocalFileSystem<FileSystem, GameData>.FileData.Coin += addCoins;

            int coins = int.Parse(numberOfCoins.text);
            // Tweens a local int from the shown value to the new saved total over
            // CoinCountDuration, rewriting the label on each update. For example, a label showing
            // 100 with 50 added counts from 100 to 150 in one second.
            DOTween.To(() => coins, (x) => coins = x, LocalFileSystem<FileSystem, GameData>.FileData.Coin, CoinCountDuration)
                .OnUpdate(() => { numberOfCoins.text = coins.ToString(); })
                .OnComplete(() =>
                {
                    // Runs only once the count has finished, recording the new total for
                    // ResultControl before checking the Millionaire achievement.
                    ResultControl.OldCoins = LocalFileSystem<FileSystem, GameData>.FileData.Coin;
                    AchievementControl.CheckAchievement(AchievementControl.AchievementName.Millionaire);
                });
        }

        public void OnClickButtonCostume()
        {
            // The result of playing the click sound and the category call are both handed to
            // Utility.DelayAction, which runs as a coroutine on this component.
            StartCoroutine(Utility.DelayAction(FXPlayer.Instance.Play(FXCategory.UIButtonClick), () =>
            {
                LoadingCostumeControl.CallCostumeByType(LoadingCostumeControl.CostumeType.Default);
            }));
        }

        public void OnClickButtonCostumeConstellation()
        {
            StartCoroutine(Utility.DelayAction(FXPlayer.Instance.Play(FXCategory.UIButtonClick), () =>
            {
                LoadingCostumeControl.CallCostumeByType(LoadingCostumeControl.CostumeType.Constellation);
            }));
        }

        public void OnClickButtonCostumeHalloween()
        {
            StartCoroutine(Utility.DelayAction(FXPlayer.Instance.Play(FXCategory.UIButtonClick), () =>
            {
                LoadingCostumeControl.CallCostumeByType(LoadingCostumeControl.CostumeType.Halloween);
            }));
        }

        public void OnClickButtonCostumeFrozen()
        {
            StartCoroutine(Utility.DelayAction(FXPlayer.Instance.Play(FXCategory.UIButtonClick), () =>
            {
                LoadingCostumeControl.CallCostumeByType(LoadingCostumeControl.CostumeType.Frozen);
            }));
        }

        public void OnClickButtonBack()
        {
            StartCoroutine(Utility.DelayAction(FXPlayer.Instance.Play(FXCategory.UIButtonBack), () =>
            {
                // Goes to the Result message panel when the costume screen was opened from Result,
                // and to the lobby in every other case.
                if (LoadingCostumeControl.PreviousScene == SceneCategory.Result)
                {
                    ResultControl.CallPanel(ResultControl.PanelCategory.Message);
                }
                else
                {
                    LobbyControl.CallScene();
                }
            }));
        }

        void Start()
        {
            // With NoAds the bottom panel sits on its anchor; otherwise it is raised 80 units.
            if (LocalFileSystem<FileSystem, GameData>.FileData.NoAds)
            {
                bottomPanelRectTransform.anchoredPosition = new Vector2(0, 0);
            }
            else
            {
                bottomPanelRectTransform.anchoredPosition = new Vector2(0, 80);
            }

            BGMPlayer.Instance.Play(BGMCategory.STORY_THEMA, true);
            FindObjectOfType<AdmobBannerControl>().ShowBanner();
        }
    }
}
