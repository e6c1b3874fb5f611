/*
 * Runs the lobby scene: it restores the last chosen mode from PlayerPrefs and shows either the
 * story or the challenge canvas for it. It shows the no-ads button and the banner, and offers
 * button handlers that open other scenes, leaderboards, achievements and the no-ads purchase. The
 * mode canvases call SetActiveStory and SetActiveChallenge after hiding themselves, and each
 * writes the new mode back to PlayerPrefs so the next visit opens on the same canvas.
 */
using UnityEngine;
using DG.Tweening;
using SoldeTro;

namespace RunawayDuffy
{
    public class LobbyControl : SceneControl<LobbyControl>
    {
        public enum LobbyMode
        {
            Story,
            Challenge
        }

        [SerializeField] private GameObject modeChallengeCanvas;
        [SerializeField] private GameObject modeStoryCanvas;
        [SerializeField] private GameObject noAdsButton;

        private UIMoveParent playServiceMoveParent;
        /// <summary>
        /// Static, so the mode carries over between loads of this scene; the APP_LOBBY_MODE key
        /// keeps it across launches.
        /// </summary>
        private static LobbyMode mode;

        public static LobbyMode Mode
        {
            get { return mode; }
            // Every assignment through the property is written to PlayerPrefs; a direct write to
            // the field, as in Awake, is not saved.
            set
            {
                mode = value;
                PlayerPrefs.SetInt("APP_LOBBY_MODE", (int)mode);
            }
        }

        protected override void Awake()
        {
            base.Awake();
            playServiceMoveParent = GetComponentInChildren<UIMoveParent>();
            // Reads the saved value straight into the field, so loading causes no write; Story is
            // the default when nothing is stored.
            mode = (LobbyMode)PlayerPrefs.GetInt("APP_LOBBY_MODE", (int)LobbyMode.Story);
            // Both canvases are activated so components on them run their Awake; Start then hides
            // the one that does not match the mode.
            modeChallengeCanvas.SetActive(true);
            modeStoryCanvas.SetActive(true);
        }

        private void Start()
        {
            // The no-ads button shows only while NoAds is not set in the saved data.
            if (LocalFileSystem<FileSystem, GameData>.FileData.NoAds)
                noAdsButton.SetActive(false);

            else
                noAdsButton.SetActive(true);

            // Expects an AdmobBannerControl to exist in the scene.
            FindObjectOfType<AdmobBannerControl>().ShowBanner();
            UpdateCanvas();
        }

        /// <summary>
        /// Story and Challenge are the only modes, so one canvas is shown and the other hidden.
        /// </summary>
        private void UpdateCanvas()
        {
            switch (mode)
            {
                case LobbyMode.Story:
                    modeStoryCanvas.SetActive(true);
                    modeChallengeCanvas.SetActive(false);
                    break;
                case LobbyMode.Challenge:
                    modeStoryCanvas.SetActive(false);
                    modeChallengeCanvas.SetActive(true);
                    break;
            }
        }

        public void ClosePlayService()
        {
            playServiceMoveParent.CloseChildren();
        }

        /// <summary>
        /// CallScene switches by assigning SceneManager.Scene, while CallSceneAsync goes through
        /// LoadSceneAsync; both target the lobby.
        /// </summary>
        public static void CallScene()
        {
            SceneManager.Scene = SceneCategory.Lobby;
        }

        public static void CallSceneAsync()
        {
            SceneManager.LoadSceneAsync(SceneCategory.Lobby);
        }

        /// <summary>
        /// Sets the mode through the property so the choice is saved, then shows the challenge
        /// canvas and plays its idle-scale and move-in animations. It does not hide the story
        /// canvas; ModeStoryControl has already deactivated it.
        /// </summary>
        public void SetActiveChallenge()
        {
            Mode = LobbyMode.Challenge;
            modeChallengeCanvas.SetActive(true);

            modeChallengeCanvas.GetComponentInChildren<UIAnimScaleIdle>().Play();
            modeChallengeCanvas.GetComponentInChildren<UIAnimMoveIn>().Play();
        }

        public void SetActiveStory()
        {
            Mode = LobbyMode.Story;
            modeStoryCanvas.SetActive(true);

            modeStoryCanvas.GetComponentInChildren<UIAnimScaleIdle>().Play();
            modeStoryCanvas.GetComponentInChildren<UIAnimMoveIn>().Play();
        }

        /// <summary>
        /// Each button handler starts a coroutine from Utility.DelayAction with two arguments: the
        /// value returned by playing the click sound, and the action to run. The action runs from
        /// that coroutine, not directly inside the click.
        /// </summary>
        public void OnClickButtonSetting()
        {
            StartCoroutine(Utility.DelayAction(FXPlayer.Instance.Play(FXCategory.UIButtonClick), () =>
            {
                SettingControl.CallScene(SceneCategory.Lobby);
            }));
        }

        public void OnClickButtonStoryReplay()
        {
            StartCoroutine(Utility.DelayAction(FXPlayer.Instance.Play(FXCategory.UIButtonClick), () =>
            {
                StoryReplayControl.CallScene();
            }));
        }

        public void OnClickButtonCostume()
        {
            StartCoroutine(Utility.DelayAction(FXPlayer.Instance.Play(FXCategory.UIButtonClick), () =>
            {
                FingerGuideControl.TurnOff(FingerGuideControl.ConditionType.LobbyCostumeButton);
                // Opens the costume loader on the saved current costume, passing Lobby as the
                // scene argument.
                LoadingCostumeControl.CallCostume((CostumeCategory)LocalFileSystem<FileSystem, GameData>.FileData.CurrentCostume, SceneCategory.Lobby);
            }));
        }

        public void OnClickButtonAchievement()
        {
            StartCoroutine(Utility.DelayAction(FXPlayer.Instance.Play(FXCategory.UIButtonClick), () =>
            {
                PlayService.Instance.OpenAchievement();
            }));
        }

        public void OnClickButtonLeaderboardStar()
        {
            StartCoroutine(Utility.DelayAction(FXPlayer.Instance.Play(FXCategory.UIButtonClick), () =>
            {
                // The string is a key handed to OpenLeaderboard; the four leaderboard handlers
                // differ only in this key.
                PlayService.Instance.OpenLeaderboard("LEADERBOARD_ID_STAR");
            }));
        }

        public void OnClickButtonLeaderboardMountain()
        {
            StartCoroutine(Utility.DelayAction(FXPlayer.Instance.Play(FXCategory.UIButtonClick), () =>
            {
                PlayService.Instance.OpenLeaderboard("LEADERBOARD_ID_MOUNTAIN");
            }));
        }

        public void OnClickButtonLeaderboardCliff()
        {
            StartCoroutine(Utility.DelayAction(FXPlayer.Instance.Play(FXCategory.UIButtonClick), () =>
            {
                PlayService.Instance.OpenLeaderboard("LEADERBOARD_ID_CLIFF");
            }));
        }

        public void OnClickButtonLeaderboardBird()
        {
            StartCoroutine(Utility.DelayAction(FXPlayer.Instance.Play(FXCategory.UIButtonClick), () =>
            {
                PlayService.Instance.OpenLeaderboard("LEADERBOARD_ID_BIRD");
            }));
        }

        public void OnClickButtonNoAds()
        {
            StartCoroutine(Utility.DelayAction(FXPlayer.Instance.Play(FXCategory.UIButtonClick), () =>
            {
                IAPControl.Instance.BuyNoAds();
            }));
        }
    }
}
