/*
 * Drives the result scene: a caller stores result values and a panel category in static members,
 * then loads the scene, and Start shows the matching panel and hands those values to that panel's
 * controller. Because the values are static, they must be set before CallPanel, and they persist
 * until something overwrites them. Navigation buttons play a sound effect and wait for it. Each
 * one then shows an interstitial ad tagged with its destination, or loads the destination
 * directly. The message panel gets its content from SelectMessage. SelectMessage first checks
 * one-time tutorial milestones tied to saved stage progress and then falls back to a list of
 * eligible promotions. CountCoins adds to the saved coin total and animates the on-screen counter
 * up to it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using SoldeTro;
using Random = UnityEngine.Random;
using DG.Tweening;
using DG.Tweening.Core;

namespace RunawayDuffy
{
    public class ResultControl : SceneControl<ResultControl>
    {

        /// <summary>
        /// Seconds the coin tween in CountCoins takes to run from the displayed value to the new
        /// saved total.
        /// </summary>
        private const float CoinCountDuration = 1.0f;

        /// <summary>
        /// Values 0 to 6 follow the order of the serialized panel fields, and Message is handled by
        /// PopMessage rather than by a panel field of its own. CallPanel treats NONE as "keep the
        /// previous category", and the Start switch shows nothing for NONE or MAX.
        /// </summary>
        public enum PanelCategory
        {
            NONE = -1,
            TutorialFail = 0,
            TutorialSuccess,
            Fail,
            Success,
            Mountain,
            Cliff,
            BirdForest,

            Message,

            MAX
        }

        /// <summary>
        /// Static so the category survives the scene load started by CallPanel, where the new
        /// instance's Start reads it. If it is never assigned it holds the enum default 0, which is
        /// TutorialFail.
        /// </summary>
        private static PanelCategory panelType;

        /// <summary>
        /// CloseAllPanel hides each of these panel objects, and only the one matching panelType is
        /// activated again in Start.
        /// </summary>
        [SerializeField] private GameObject tutorialFailPanel;
        [SerializeField] private GameObject tutorialSuccessPanel;
        [SerializeField] private GameObject failPanel;
        [SerializeField] private GameObject successPanel;
        [SerializeField] private GameObject mountainPanel;
        [SerializeField] private GameObject cliffPanel;
        [SerializeField] private GameObject birdForestPanel;

        [SerializeField] private GameObject messagePanel;

        /// <summary>
        /// Not referenced by any method shown here.
        /// </summary>
        [SerializeField] private Button settingButton;

        [SerializeField] private GameObject starPanel;

        [SerializeField] private GameObject coinPanel;

        /// <summary>
        /// Switched on only in SelectMessage's reward-ad tutorial branch, after CloseAllPanel has
        /// run in PopMessage.
        /// </summary>
        [SerializeField] private GameObject unityAdButton;

        /// <summary>
        /// numberOfCoins is also parsed back with int.Parse in CountCoins, so it must always hold a
        /// plain integer string.
        /// </summary>
        [SerializeField] private Text numberOfStars;
        [SerializeField] private Text numberOfCoins;

        //リザルト引数
        public static int Rank { get; set; }
        /// <summary>
        /// Set by the caller before CallPanel. Start copies them into whichever panel controller it
        /// activates, and on the record panels Rank is assigned to Star.
        /// </summary>
        public static int PlayScore { get; set; }
        public static int Reward { get; set; }
        public static bool NewRecord { get; set; }
        public static bool LastStage { get; set; }
        /// <summary>
        /// Shown as the starting totals in Start. OldCoins is refreshed to the saved coin total
        /// each time a CountCoins animation completes.
        /// </summary>
        public static int OldCoins { get; set; }
        public static int OldStars { get; set; }

        //チャレンジシーン用記録引数
        public static int ProgressRecord { get; set; }

        public static PanelCategory PanelType
        {
            get{ return panelType; }
        }
        /// <summary>
        /// Passing nothing keeps the stored category. For example, after PopMessage has set
        /// Message, CallPanel() reloads the scene and Start reopens the message panel.
        /// </summary>
        public static void CallPanel(PanelCategory panel = PanelCategory.NONE)
        {
            if(panel != PanelCategory.NONE)
            {
                panelType = panel;
            }

            SceneManager.LoadSceneAsync(SceneCategory.Result);
        }

        /// <summary>
        /// Switches to the message panel in place without reloading the scene. ButtonPanel is only
        /// overwritten when a value other than None is passed, so the call from Start keeps
        /// whatever ButtonPanel already held. The panels are closed before SelectMessage runs, so
        /// the ad button that SelectMessage may enable is not hidden again. The message type is
        /// assigned before the panel is activated.
        /// </summary>
        public void PopMessage(MessagePanelControl.ButtonPanelType buttonPanelType = MessagePanelControl.ButtonPanelType.None)
        {
            panelType = PanelCategory.Message;
            if(buttonPanelType != MessagePanelControl.ButtonPanelType.None)
            {
                MessagePanelControl.ButtonPanel = buttonPanelType;
            }
            BGMPlayer.Instance.Play(BGMCategory.BGM_MAIN, true);
            CloseAllPanel();
            MessagePanelControl.MessageType = SelectMessage();
            messagePanel.gameObject.SetActive(true);
        }

        /// <summary>
        /// The sound effect's Play result is handed to DelayAction, and the callback runs after it.
        /// An ad control must exist in the scene, because FindObjectOfType is used on every click.
        /// When IsShowAd is true, the lobby load is not called here; the request type Lobby is
        /// passed to ShowAd instead.
        /// </summary>
        public void OnClickButtonLobby()
        {
            StartCoroutine(Utility.DelayAction(FXPlayer.Instance.Play(FXCategory.UIButtonBack),
                () =>
                {
                    var admob = GameObject.FindObjectOfType<AdmobInterstitialAdControl>();
                    if (admob.IsShowAd())
                    {
                        admob.ShowAd(AdmobInterstitialAdControl.AdmobRequestType.Lobby);
                    }
                    else
                    {
                        LoadingPlayControl.CallPlayLoading(LoadingPlayControl.PlayType.Lobby);
                    }
                }));
        }

        /// <summary>
        /// Without an ad, it reloads the saved CurrentStage unchanged. With an ad, it passes RePlay
        /// to ShowAd.
        /// </summary>
        public void OnClickButtonReplay()
        {
            StartCoroutine(Utility.DelayAction(FXPlayer.Instance.Play(FXCategory.UIButtonClick),
                () =>
                {
                    var admob = GameObject.FindObjectOfType<AdmobInterstitialAdControl>();
                    if (admob.IsShowAd())
                    {
                        admob.ShowAd(AdmobInterstitialAdControl.AdmobRequestType.RePlay);
                    }
                    else
                    {
                        LoadingStageControl.CallStage(LocalFileSystem<FileSystem, GameData>.FileData.CurrentStage);
                    }
                }));
            
        }

        /// <summary>
        /// Follows the same ad-or-load pattern as the other buttons, for the Mountain challenge
        /// play type.
        /// </summary>
        public void OnClickButtonReplayMountain()
        {
            StartCoroutine(Utility.DelayAction(FXPlayer.Instance.Play(FXCategory.UIButtonClick),
                () =>
                {
                    var admob = GameObject.FindObjectOfType<AdmobInterstitialAdControl>();
                    if (admob.IsShowAd())
                    {
                        admob.ShowAd(AdmobInterstitialAdControl.AdmobRequestType.RePlayMountain);
                    }
                    else
                    {
                        LoadingPlayControl.CallPlayLoading(LoadingPlayControl.PlayType.Mountain);
                    }
                }));
        }

        /// <summary>
        /// Cliff version of the challenge replay pattern.
        /// </summary>
        public void OnClickButtonReplayCliff()
        {
            StartCoroutine(Utility.DelayAction(FXPlayer.Instance.Play(FXCategory.UIButtonClick),
                () =>
                {
                    var admob = GameObject.FindObjectOfType<AdmobInterstitialAdControl>();
                    if (admob.IsShowAd())
                    {
                        admob.ShowAd(AdmobInterstitialAdControl.AdmobRequestType.RePlayCliff);
                    }
                    else
                    {
                        LoadingPlayControl.CallPlayLoading(LoadingPlayControl.PlayType.Cliff);
                    }
                }));
        }

        /// <summary>
        /// BirdForest version of the challenge replay pattern.
        /// </summary>
        public void OnClickButtonReplayBirdForest()
        {
            StartCoroutine(Utility.DelayAction(FXPlayer.Instance.Play(FXCategory.UIButtonClick),
                () =>
                {
                    var admob = GameObject.FindObjectOfType<AdmobInterstitialAdControl>();
                    if (admob.IsShowAd())
                    {
                        admob.ShowAd(AdmobInterstitialAdControl.AdmobRequestType.RePlayBirdForest);
                    }
                    else
                    {
                        LoadingPlayControl.CallPlayLoading(LoadingPlayControl.PlayType.BirdForest);
                    }
                }));
        }

        /// <summary>
        /// CurrentStage is incremented here only on the no-ad path. For example, 4 becomes 5, and
        /// then CallNextStage(5) runs. On the ad path, only the NextStage request type is passed to
        /// ShowAd.
        /// </summary>
        public void OnClickButtonNextStage()
        {
            StartCoroutine(Utility.DelayAction(FXPlayer.Instance.Play(FXCategory.UIButtonClick),
                () =>
                {
                    var admob = GameObject.FindObjectOfType<AdmobInterstitialAdControl>();
                    if (admob.IsShowAd())
                    {
                        admob.ShowAd(AdmobInterstitialAdControl.AdmobRequestType.NextStage);
                    }
                    else
                    {
                        LocalFileSystem<FileSystem, GameData>.FileData.CurrentStage++;
                        LoadingStageControl.CallNextStage(LocalFileSystem<FileSystem, GameData>.FileData.CurrentStage);
                    }
                }));
        }
        /// <summary>
        /// ストーリーリーダーボードを開く
        /// </summary>
        public void OnClickButtonLeaderboardStar() 
        { 
            // Opens the leaderboard with a fixed id string after the click sound finishes. The
            // three methods below do the same with their own ids.
            StartCoroutine(Utility.DelayAction(FXPlayer.Instance.Play(FXCategory.UIButtonClick),() => { Singleton<PlayService>.Instance.OpenLeaderboard("LEADERBOARD_ID_STAR"); })); 
        }
        /// <summary>
        /// マウンテンリーダーボードを開く
        /// </summary>
        public void OnClickButtonLeaderboardMountain()
        {
            StartCoroutine(Utility.DelayAction(FXPlayer.Instance.Play(FXCategory.UIButtonClick), () => { Singleton<PlayService>.Instance.OpenLeaderboard("LEADERBOARD_ID_MOUNTAIN"); }));
        }
        /// <summary>
        /// クリフリーダーボードを開く
        /// </summary>
        public void OnClickButtonLeaderboardCliff()
        {
            StartCoroutine(Utility.DelayAction(FXPlayer.Instance.Play(FXCategory.UIButtonClick), () => { Singleton<PlayService>.Instance.OpenLeaderboard("LEADERBOARD_ID_CLIFF"); }));
        }
        /// <summary>
        /// バードフォレストリーダーボードを開く
        /// </summary>
        public void OnClickButtonLeaderboardBirdForest()
        {
            StartCoroutine(Utility.DelayAction(FXPlayer.Instance.Play(FXCategory.UIButtonClick), () => { Singleton<PlayService>.Instance.OpenLeaderboard("LEADERBOARD_ID_BIRD"); }));
        }
        /// <summary>
        /// Runs in the freshly loaded result scene and reads the static values set before
        /// CallPanel. It shows the banner, writes the pre-result coin and star totals, and then
        /// picks one panel.
        /// </summary>
        private void Start()
        {
            ///バナー起動
            GameObject.FindObjectOfType<AdmobBannerControl>().ShowBanner();

            ///ゲームコインとキャンディの表示
            numberOfCoins.text = OldCoins.ToString();
            // OldStars is displayed as given and is not changed anywhere else in this class.
            numberOfStars.text = OldStars.ToString();

            // All panels are hidden first, so that only the one chosen by the switch below is
            // visible.
            CloseAllPanel();
            // Result cases play their theme with false as the second argument, while PopMessage
            // passes true for the main BGM. Each result case also sets the lobby mode that the
            // next lobby visit will use.
            switch(panelType)
            {
                case PanelCategory.TutorialFail:
                    BGMPlayer.Instance.Play(BGMCategory.FAIL_THEMA, false);
                    tutorialFailPanel.SetActive(true);
                    // The fail panels receive only the score.
                    tutorialFailPanel.GetComponent<TutorialFailPanelControl>().PlayScore = PlayScore;
                    LobbyControl.Mode = LobbyControl.LobbyMode.Story;
                    break;
                case PanelCategory.Fail:
                    BGMPlayer.Instance.Play(BGMCategory.FAIL_THEMA, false);
                    failPanel.SetActive(true);
                    failPanel.GetComponent<FailPanelControl>().PlayScore = PlayScore;
                    LobbyControl.Mode = LobbyControl.LobbyMode.Story;
                    break;
                case PanelCategory.TutorialSuccess:
                    BGMPlayer.Instance.Play(BGMCategory.WIN_THEMA, false);
                    tutorialSuccessPanel.SetActive(true);
                    // The success panels receive the previous star count, the rank, the score, the
                    // reward and the new-record flag.
                    var tPC = tutorialSuccessPanel.GetComponent<TutorialSuccessPanelControl>();
                    tPC.OldStar = OldStars;
                    tPC.Rank = Rank;
                    tPC.PlayScore = PlayScore;
                    tPC.Reward = Reward;
                    tPC.NewRecord = NewRecord;
                    LobbyControl.Mode = LobbyControl.LobbyMode.Story;
                    break;
                case PanelCategory.Success:
                    BGMPlayer.Instance.Play(BGMCategory.WIN_THEMA, false);
                    successPanel.SetActive(true);
                    var sPC = successPanel.GetComponent<SuccessPanelControl>();
                    sPC.OldStar = OldStars;
                    sPC.Rank = Rank;
                    sPC.PlayScore = PlayScore;
                    sPC.Reward = Reward;
                    sPC.NewRecord = NewRecord;
                    LobbyControl.Mode = LobbyControl.LobbyMode.Story;
                    break;
                case PanelCategory.Mountain:
                    BGMPlayer.Instance.Play(BGMCategory.WIN_THEMA, false);
                    mountainPanel.SetActive(true);
                    // The three challenge panels share RecordPanelControl and additionally receive
                    // ProgressRecord as Progress. They set the lobby to Challenge mode instead of
                    // Story.
                    var rPCm = mountainPanel.GetComponent<RecordPanelControl>();
                    rPCm.OldStar    = OldStars;
                    rPCm.Progress   = ProgressRecord;
                    rPCm.PlayScore  = PlayScore;
                    rPCm.Reward     = Reward;
                    rPCm.Star       = Rank;
                    rPCm.NewRecord  = NewRecord;
                    LobbyControl.Mode = LobbyControl.LobbyMode.Challenge;
                    break;
                case PanelCategory.Cliff:
                    BGMPlayer.Instance.Play(BGMCategory.WIN_THEMA, false);
                    cliffPanel.SetActive(true);
                    var rPCc = cliffPanel.GetComponent<RecordPanelControl>();
                    rPCc.OldStar    = OldStars;
                    rPCc.Progress   = ProgressRecord;
                    rPCc.PlayScore  = PlayScore;
                    rPCc.Reward     = Reward;
                    rPCc.Star       = Rank;
                    rPCc.NewRecord  = NewRecord;
                    LobbyControl.Mode = LobbyControl.LobbyMode.Challenge;
                    break;
                case PanelCategory.BirdForest:
                    BGMPlayer.Instance.Play(BGMCategory.WIN_THEMA, false);
                    birdForestPanel.SetActive(true);
                    var rPCb = birdForestPanel.GetComponent<RecordPanelControl>();
                    rPCb.OldStar    = OldStars;
                    rPCb.Progress   = ProgressRecord;
                    rPCb.PlayScore  = PlayScore;
                    rPCb.Reward     = Reward;
                    rPCb.Star       = Rank;
                    rPCb.NewRecord  = NewRecord;
                    LobbyControl.Mode = LobbyControl.LobbyMode.Challenge;
                    break;
                case PanelCategory.Message:
                    // Called with the default argument, so MessagePanelControl.ButtonPanel keeps
                    // its existing value.
                    PopMessage();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Also hides messagePanel, so PopMessage can call this to clear any result panel before
        /// showing the message.
        /// </summary>
        private void CloseAllPanel()
        {
            tutorialFailPanel.gameObject.SetActive(false);
            tutorialSuccessPanel.gameObject.SetActive(false);
            failPanel.gameObject.SetActive(false);
            successPanel.gameObject.SetActive(false);
            mountainPanel.gameObject.SetActive(false);
            cliffPanel.gameObject.SetActive(false);
            birdForestPanel.gameObject.SetActive(false);
            messagePanel.SetActive(false);
        }

        /// <summary>
        /// Picks one message and may change saved data as a side effect. Tutorial checks run first,
        /// and each returns immediately. Each one requires ProgressedStage to be one of two values
        /// and CurrentStage to equal the lower value. Example: ProgressedStage 6, CurrentStage 5
        /// and TutorialRewardAds false return RewardAds, set three tutorial flags and show the ad
        /// button. ProgressedStage 6 falls in the first two ranges, so with CurrentStage 6 the
        /// first check fails and the FaceBook check can match.
        /// </summary>
        private MessagePanelControl.MessageCategory SelectMessage()
        {
            var messageCategory = MessagePanelControl.MessageCategory.NONE;

            //inappチュートリアル用
            if(LocalFileSystem<FileSystem, GameData>.FileData.ProgressedStage == 5 || LocalFileSystem<FileSystem, GameData>.FileData.ProgressedStage == 6)
            {
                // Setting TutorialRewardAds prevents this branch from matching again.
                // TutorialGacha and TutorialPresent also unlock the Gacha and Present entries in
                // the fallback list.
                if(LocalFileSystem<FileSystem, GameData>.FileData.CurrentStage == 5 && !LocalFileSystem<FileSystem, GameData>.FileData.TutorialRewardAds)
                {
                    messageCategory = MessagePanelControl.MessageCategory.RewardAds;
                    LocalFileSystem<FileSystem, GameData>.FileData.TutorialGacha = true;
                    LocalFileSystem<FileSystem, GameData>.FileData.TutorialPresent = true;
                    LocalFileSystem<FileSystem, GameData>.FileData.TutorialRewardAds = true;
                    unityAdButton.SetActive(true);
                    return messageCategory;
                }
            }

            //facebookチュートリアル用
            if(LocalFileSystem<FileSystem, GameData>.FileData.ProgressedStage == 6 || LocalFileSystem<FileSystem, GameData>.FileData.ProgressedStage == 7)
            {
                if(LocalFileSystem<FileSystem, GameData>.FileData.CurrentStage == 6 && !LocalFileSystem<FileSystem, GameData>.FileData.TutorialFacebook)
                {
                    messageCategory = MessagePanelControl.MessageCategory.FaceBook;
                    LocalFileSystem<FileSystem, GameData>.FileData.TutorialFacebook = true;
                    return messageCategory;
                }
            }

            //マウンテンチュートリアル用
            if(LocalFileSystem<FileSystem, GameData>.FileData.ProgressedStage == 8 || LocalFileSystem<FileSystem, GameData>.FileData.ProgressedStage == 9)
            {
                if(LocalFileSystem<FileSystem, GameData>.FileData.CurrentStage == 8)
                {
                    // The challenge tutorials test for a record of -1 instead of a flag, and call
                    // OpenChallenge when they show their message.
                    if(LocalFileSystem<FileSystem, GameData>.FileData.Challenges.GetRecord((int)BlockGenerator.ChallengeType.Mountain) == -1)
                    {
                        messageCategory = MessagePanelControl.MessageCategory.Mountain;
                        LocalFileSystem<FileSystem, GameData>.FileData.Challenges.OpenChallenge((int)BlockGenerator.ChallengeType.Mountain);
                        return messageCategory;
                    }

                }
            }

            //レビュー用
            if(LocalFileSystem<FileSystem, GameData>.FileData.ProgressedStage == 10 || LocalFileSystem<FileSystem, GameData>.FileData.ProgressedStage == 11)
            {
                if(LocalFileSystem<FileSystem, GameData>.FileData.CurrentStage == 10 && !LocalFileSystem<FileSystem, GameData>.FileData.TutorialReview)
                {
                    messageCategory = MessagePanelControl.MessageCategory.Review;
                    LocalFileSystem<FileSystem, GameData>.FileData.TutorialReview= true;
                    return messageCategory;
                }
            }

            //クリフチュートリアル用
            if(LocalFileSystem<FileSystem, GameData>.FileData.ProgressedStage == 16 || LocalFileSystem<FileSystem, GameData>.FileData.ProgressedStage == 17)
            {
                if(LocalFileSystem<FileSystem, GameData>.FileData.CurrentStage == 16)
                {
                    if(LocalFileSystem<FileSystem, GameData>.FileData.Challenges.GetRecord((int)BlockGenerator.ChallengeType.Cliff) == -1)
                    {
                        messageCategory = MessagePanelControl.MessageCategory.Cliff;
                        LocalFileSystem<FileSystem, GameData>.FileData.Challenges.OpenChallenge((int)BlockGenerator.ChallengeType.Cliff);
                        return messageCategory;
                    }
                }
            }


            //バードフォレストチュートリアル
            if(LocalFileSystem<FileSystem, GameData>.FileData.ProgressedStage == 24 || LocalFileSystem<FileSystem, GameData>.FileData.ProgressedStage == 25)
            {
                if(LocalFileSystem<FileSystem, GameData>.FileData.CurrentStage == 24)
                {
                    if(LocalFileSystem<FileSystem, GameData>.FileData.Challenges.GetRecord((int)BlockGenerator.ChallengeType.BirdForest) == -1)
                    {
                        messageCategory = MessagePanelControl.MessageCategory.BirdForest;
                        LocalFileSystem<FileSystem, GameData>.FileData.Challenges.OpenChallenge((int)BlockGenerator.ChallengeType.BirdForest);
                        return messageCategory;
                    }
                }
            }

            // The fallback list is built in a fixed order from whichever promotions qualify.
            var messageList = new List<MessagePanelControl.MessageCategory>();

            if(PresentControl.IsTimeOver() && LocalFileSystem<FileSystem, GameData>.FileData.TutorialPresent)
            {
                messageList.Add(MessagePanelControl.MessageCategory.Present);
            }

            if(UnityAdButton.IsTimeOver() && LocalFileSystem<FileSystem, GameData>.FileData.TutorialRewardAds)
            {
                messageList.Add(MessagePanelControl.MessageCategory.RewardAds);
            }

            // The two gacha entries test the same condition, so both are added together or neither
            // is. When added, they take two slots in the random draw.
            if(GachaProcessor.IsEnoughCoin(GachaMachineType.Default) && LocalFileSystem<FileSystem, GameData>.FileData.TutorialGacha)
            {
                messageList.Add(MessagePanelControl.MessageCategory.GachaHalloween);
            }

            if(GachaProcessor.IsEnoughCoin(GachaMachineType.Default) && LocalFileSystem<FileSystem, GameData>.FileData.TutorialGacha)
            {
                messageList.Add(MessagePanelControl.MessageCategory.Gacha);
            }

            // These three entries are added while their saved flag is still false.
            if(!LocalFileSystem<FileSystem,GameData>.FileData.NoAds)
            {
                messageList.Add(MessagePanelControl.MessageCategory.TVDuffy);
            }

            if(!LocalFileSystem<FileSystem,GameData>.FileData.BonusCoin)
            {
                messageList.Add(MessagePanelControl.MessageCategory.MechanicDuffy);
            }

            if(!LocalFileSystem<FileSystem,GameData>.FileData.BonusReward)
            {
                messageList.Add(MessagePanelControl.MessageCategory.GoldDuffy);
            }

            // Challenge promotions are added only when the record is 0 or more, so a record of -1
            // excludes them.
            if(LocalFileSystem<FileSystem,GameData>.FileData.Challenges.GetRecord((int)BlockGenerator.ChallengeType.BirdForest) >= 0)
            {
                messageList.Add(MessagePanelControl.MessageCategory.BirdForest);
            }

            if(LocalFileSystem<FileSystem,GameData>.FileData.Challenges.GetRecord((int)BlockGenerator.ChallengeType.Cliff) >= 0)
            {
                messageList.Add(MessagePanelControl.MessageCategory.Cliff);
            }

            if(LocalFileSystem<FileSystem,GameData>.FileData.Challenges.GetRecord((int)BlockGenerator.ChallengeType.Mountain) >= 0)
            {
                messageList.Add(MessagePanelControl.MessageCategory.Mountain);
            }

            // FaceBook is appended unconditionally, so the list always has at least one entry and
            // messageList[0] below is always valid.
            messageList.Add(MessagePanelControl.MessageCategory.FaceBook);

            // Present or RewardAds is chosen deterministically when it heads the list. Present is
            // added before RewardAds, so it wins when both qualify.
            if (messageList[0] == MessagePanelControl.MessageCategory.Present ||
                messageList[0] == MessagePanelControl.MessageCategory.RewardAds)
            {
                messageCategory = messageList[0];
            }
            else
            {
                // Random.Range with int arguments excludes the upper bound. For example, a list of
                // TVDuffy, GoldDuffy and FaceBook gives index 0, 1 or 2, each equally likely.
                messageCategory = messageList[Random.Range(0, messageList.Count)];
            }

            return messageCategory;
        }
        /// <summary>
        /// コインカウントメソッド
        /// </summary>
        /// <param name="addCoins">加算するコインの数</param>
        public void CountCoins(int addCoins)
        {
            // The saved total is updated at once, so it is correct even if the animation never
            // completes.
            LocalFileSystem<FileSystem, GameData>.FileData.Coin += addCoins;

            // The tween starts from the displayed number, not from the previous saved total. For
            // example, a display of 120 with addCoins 30 and a saved total of 120 counts the label
            // from 120 up to 150 over CoinCountDuration.
            int coins = int.Parse(numberOfCoins.text);
            DOTween.To(() => coins, (x) => coins = x, LocalFileSystem<FileSystem, GameData>.FileData.Coin, CoinCountDuration).OnUpdate(() => numberOfCoins.text = coins.ToString()).OnComplete(() =>
            {
                //インスペクタ上で指定出来ないとりあえずの対処
                OldCoins = LocalFileSystem<FileSystem, GameData>.FileData.Coin;
                // Runs after OldCoins has been synced to the new total. OldCoins is what Start
                // displays the next time the scene loads.
                AchievementControl.CheckAchievement(AchievementControl.AchievementName.Millionaire);
            });
        }
    }
}
