/*
 * Tests achievements, leaderboards, quests, poking Duffy, reward videos, AdMob ads and purchases.
 * Each test boots a Session, edits Session.Save once the Title is reached, and then either drives
 * scenes with scripted clicks or calls the game's static controls directly. Cleared rebuilds the
 * save and the ResultControl fields that a first 3-star clear leaves, then opens the Result
 * success panel, so several tests start from a finished stage. Outcomes are read from the save,
 * the scene, named objects' text, Play Games log lines and PlayGamesPlatform.Achievements, and
 * Billing.Store.TestPays switches the store between unpaid and paid.
 */
using System;
using System.Linq;
using GooglePlayGames;
using RunawayDuffy.Host;
using SoldeTro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Achievement = RunawayDuffy.AchievementControl.AchievementName;
using Object = UnityEngine.Object;

namespace RunawayDuffy.Tests
{
    /// <summary>Achievements, leaderboards, quests, poking Duffy, reward and AdMob ads, purchases.</summary>
    public class ExtrasTests
    {
        /// <summary>
        /// The PlayerPrefs key holding the time of the last reward video; LastVideo writes it.
        /// </summary>
        private const string RewardDelayKey = "PUMP_UNITYADS_DELAY_REWARD";

        private static GameData Save => Session.Save;

        /// <summary>Boots to the title, then sets the save.</summary>
        private static Session Boot(Action<GameData> save = null)
        {
            Session game = new Session();
            Assert.True(game.RunUntil(SceneCategory.Title, 10f));
            // The save is changed only after the Title is reached, and before any scene the test
            // opens.
            save?.Invoke(Save);
            return game;
        }

        /// <summary>The save as DuffyStageController.ClearStage leaves it after a first 3-star clear of the stage, then the Result it calls.</summary>
        private static Session Cleared(int stage, Action<GameData> save = null, bool toMessage = true)
        {
            Session game = Boot(data =>
            {
                // The next stage becomes the progressed one, the stage gets 3 stars, the save's
                // Star total grows by 3, and the stage's quest is set as unlocked. The caller's
                // extra edits come last and can override these.
                data.ProgressedStage = stage + 1;
                data.CurrentStage = stage;
                data.Ranks.SetStar(3, stage);
                data.Star += 3;
                data.Quests.SetUnlock(true, stage);
                save?.Invoke(data);
            });
            ResultControl.OldCoins = Save.Coin;
            // OldStars is set 3 below the save's total, so the Result counts three newly won
            // stars; Rank 3 is the star rank shown.
            ResultControl.OldStars = Save.Star - 3;
            ResultControl.Rank = 3;
            ResultControl.CallPanel(ResultControl.PanelCategory.Success);
            Assert.True(game.RunUntil(SceneCategory.Result, 2f));
            // With toMessage the Result is waited on until MessagePanel appears. Tests passing
            // false check something that happens before it, such as a hatch.
            if (toMessage)
            {
                Assert.True(game.RunUntil(() => Game.Find("MessagePanel") != null, 8f));
                game.Do("wait 0.5");
            }
            return game;
        }

        private static Session Lobby(Action<GameData> save = null)
        {
            Session game = Boot(save);
            LobbyControl.CallScene();
            Assert.True(game.RunUntil(SceneCategory.Lobby, 2f));
            game.Do("wait 0.5");
            return game;
        }

        /// <summary>The last reward video was watched that many minutes ago (a new save reads as today 00:06).</summary>
        private static void LastVideo(double minutesAgo)
        {
            // For example, LastVideo(60) stores the time one hour before now, formatted with
            // DateTime.ToString().
            PlayerPrefs.SetString(RewardDelayKey, DateTime.Now.AddMinutes(-minutesAgo).ToString());
        }

        private static string TextOf(string name)
        {
            return Game.Find(name).GetComponent<Text>().text;
        }

        private static void NoExceptions(Session game)
        {
            Assert.DoesNotContain(game.Log, line => line.Contains("Exception"));
        }

        #region Achievements and leaderboards
        [Fact]
        public void ClearingStage7HatchesStoneAndTheLobbyBoardsShowItAndTheStars()
        {
            // Clearing stage 7 leads from the Result to Incubation; Wear there returns to the
            // Lobby, where the Play Games buttons are clicked.
            Session game = Cleared(7, null, false);

            Assert.True(game.RunUntil(SceneCategory.Incubation, 5f));
            Assert.Equal(CostumeCategory.Stone, IncubationControl.Costume);
            Assert.True(Save.Costumes.GetUnlock((int)CostumeCategory.Stone));
            Assert.True(game.RunUntil(() => Game.Find("Wear") != null, 8f));
            game.Do("click Wear");
            Assert.True(game.RunUntil(SceneCategory.Lobby, 2f));
            game.Do("wait 0.5", "click PlayService", "wait 0.5", "click Achievement", "click LeaderboardStar", "wait 0.5");

            // The fake Play Games platform logs these lines, so the Stone achievement at 100% and
            // the Star board with the save's total are checked as log text.
            Assert.Contains("[PlayGames] ShowAchievementsUI: ACHIEVEMENT_ID_STONE 100%", game.Log);
            Assert.Contains("[PlayGames] ShowLeaderboardUI LEADERBOARD_ID_STAR: Player " + Save.Star, game.Log);
            NoExceptions(game);
        }

        [Fact]
        public void TheResultsLeaderboardButtonOpensTheBoardItsScoresGoTo()
        {
            Session game = Cleared(8);
            // The Mountain leaderboard button on the Result opens the LEADERBOARD_ID_MOUNTAIN
            // board.
            game.Do("click LeaderboardMountain", "wait 0.5");

            Assert.Contains(game.Log, line => line.StartsWith("[PlayGames] ShowLeaderboardUI LEADERBOARD_ID_MOUNTAIN"));
        }

        [Fact]
        public void ThePlayServiceButtonsOpenedAgainMidMoveEndInTheirPlaces()
        {
            Session game = Lobby();
            RectTransform achievement = (RectTransform)Game.Find("PlayService").transform.Find("Achievement");
            // The Achievement button is moved to y -150 first, and PlayService is clicked three
            // times with the button mid-move. After 1 s it must be back at -150, checked to 2
            // decimals.
            achievement.anchoredPosition = new Vector2(0, -150);

            game.Do("click PlayService", "wait 0.1", "click PlayService", "click PlayService", "wait 1");

            Assert.Equal(-150f, achievement.anchoredPosition.y, 2);
        }

        /// <summary>
        /// The data pairs sit on each boundary: stage 7 hatches Stone but 8 doesn't, 10000 coins
        /// hatch Millionaire but 9999 don't, rank 3 on every stage hatches Devil but 2 doesn't, and
        /// 8 costumes hatch Rainbow but 7 don't.
        /// </summary>
        [Theory]
        [InlineData(Achievement.Stone, 7, CostumeCategory.Stone)]
        [InlineData(Achievement.Stone, 8, CostumeCategory.NONE)]
        [InlineData(Achievement.Millionaire, 10000, CostumeCategory.Millionaire)]
        [InlineData(Achievement.Millionaire, 9999, CostumeCategory.NONE)]
        [InlineData(Achievement.Angel, 100, CostumeCategory.Angel)]
        [InlineData(Achievement.Devil, 3, CostumeCategory.Devil)]
        [InlineData(Achievement.Devil, 2, CostumeCategory.NONE)]
        [InlineData(Achievement.Aries, 100, CostumeCategory.Aries)]
        [InlineData(Achievement.Rainbow, 8, CostumeCategory.Rainbow)]
        [InlineData(Achievement.Rainbow, 7, CostumeCategory.NONE)]
        public void AnAchievementHatchesItsCostumeOnceWhenItsConditionHolds(Achievement name, int value, CostumeCategory costume)
        {
            Boot(save =>
            {
                switch (name)
                {
                    case Achievement.Stone: save.CurrentStage = value; break;
                    case Achievement.Millionaire: save.Coin = value; break;
                    case Achievement.Angel: save.DeathCount = value; break;
                    case Achievement.Aries: save.Star = value; break;
                    case Achievement.Devil:
                        // Devil gets the same star rank, value, on every stage from 1 to
                        // ForestStageLoader.LENGTH.
                        for (int stage = 1; stage <= ForestStageLoader.LENGTH; stage++) save.Ranks.SetStar(value, stage);
                        break;
                    case Achievement.Rainbow:
                        // Rainbow unlocks value costumes, starting at index 5.
                        for (int c = 5; c < 5 + value; c++) save.Costumes.SetUnlock(true, c);
                        break;
                }
            });

            AchievementControl.CheckAchievement(name);

            // When the condition isn't met, the scene stays on Title and no achievement is
            // reported.
            if (costume == CostumeCategory.NONE)
            {
                Assert.Equal(SceneCategory.Title, SoldeTro.SceneManager.Scene);
                Assert.Empty(PlayGamesPlatform.Achievements);
                return;
            }
            // When it is met, exactly one achievement is reported and Incubation hatches the
            // costume. Only Aries also unlocks constellation 0, and a second check returns false,
            // so the costume hatches once.
            Assert.Equal(SceneCategory.Incubation, SoldeTro.SceneManager.Scene);
            Assert.Equal(costume, IncubationControl.Costume);
            Assert.True(Save.Costumes.GetUnlock((int)costume));
            Assert.Single(PlayGamesPlatform.Achievements);
            Assert.Equal(name == Achievement.Aries, Save.Constellations.GetUnlock(0));
            Assert.False(AchievementControl.CheckAchievement(name));
        }
        #endregion

        #region Quests
        [Fact]
        public void TwoHoursAfterTheLastQuestsTheLobbyReopensThreeStages()
        {
            Session game = Lobby(save =>
            {
                // With the first full clear done, every stage progressed and the quest timer 2 h 1
                // s in the past, the Lobby is due to reopen quests.
                save.FirstClear = true;
                save.ProgressedStage = ForestStageLoader.LENGTH;
                save.Quests.Clear();
                PlayerPrefs.SetString("GameData.QuestTimer", DateTime.Now.AddHours(-2).AddSeconds(-1).ToString());
            });

            // A quest is open where GetUnlock is false: exactly three stages, each with a
            // QuestIcon, and the timer restarted less than a minute ago.
            int[] open = Enumerable.Range(1, ForestStageLoader.LENGTH).Where(stage => !Save.Quests.GetUnlock(stage)).ToArray();
            Assert.Equal(3, open.Length);
            Assert.True(Save.GetTimeSpanQuestTimer() < TimeSpan.FromMinutes(1));
            Assert.NotNull(Game.Find("QuestReady"));
            Assert.All(open, stage => Assert.NotNull(Game.Find("Stage_" + stage + "/QuestIcon")));
            NoExceptions(game);
        }

        [Fact]
        public void QuestsWaitForTheFirstFullClearAndThenForTheirTwoHours()
        {
            // Without FirstClear the Lobby shows no QuestPanel at all.
            Lobby(save => save.Quests.Clear());
            Assert.Null(Game.Find("QuestPanel"));

            Lobby(save =>
            {
                save.FirstClear = true;
                save.Quests.Clear();
                PlayerPrefs.SetString("GameData.QuestTimer", DateTime.Now.AddHours(-1).ToString());
            });
            // One hour into the two: every stage reads as unlocked (no open quest) and QuestTime
            // shows 00:59:xx left.
            Assert.All(Enumerable.Range(1, ForestStageLoader.LENGTH), stage => Assert.True(Save.Quests.GetUnlock(stage)));
            Assert.StartsWith("00:59:", TextOf("QuestTime"));
        }

        /// <summary>
        /// The reward share per case: open quest ×1, done ×0, open with BonusReward ×2, done with
        /// BonusReward ×0.25.
        /// </summary>
        [Theory]
        [InlineData(false, false, 1f)]
        [InlineData(true, false, 0f)]
        [InlineData(false, true, 2f)]
        [InlineData(true, true, 0.25f)]
        public void TheRewardBoxPaysAnOpenQuestsRewardAndDoublesWithBonusReward(bool questDone, bool bonusReward, float share)
        {
            Session game = Boot(save =>
            {
                // Stage 5 is both the progressed and the current stage, so the Stage loading plays
                // stage 5.
                save.ProgressedStage = save.CurrentStage = 5;
                save.Quests.SetUnlock(questDone, 5);
                save.BonusReward = bonusReward;
            });
            LoadingPlayControl.CallPlayLoading(LoadingPlayControl.PlayType.Stage);
            Assert.True(game.RunUntil(SceneCategory.Play, 5f));
            Assert.True(game.RunUntil(() => DuffyStageController.Instance.IsPlaying(), 5f));
            // Rounded up, so for example a Reward[0] of 10 with share 0.25 gives Ceiling(2.5) = 3.
            int reward = (int)Math.Ceiling(StageDatabase.GetStageData(5).Reward[0] * share);
            Assert.Equal(reward, PlayRewardControl.RewardCoin);

            // the last block comes (with the box on it) and stops: the stage is cleared and the box opens
            BlockPlayer.Instance.CurrentBlockIndex = ((System.Collections.IList)Get(BlockPlayer.Instance, "blockList")).Count - 2;
            // CurrentBlockIndex is set to two before the end of the private blockList, read
            // through Get. Each zero-delay Invoke then calls one more block, which brings the last
            // block with the reward box.
            BlockPlayer.Instance.Invoke("OnCallBlock", 0f);
            BlockPlayer.Instance.Invoke("OnCallBlock", 0f);
            Assert.True(game.RunUntil(SceneCategory.Result, 6f));
            // The coins end as the play score plus the box reward.
            Assert.Equal(ResultControl.PlayScore + reward, Save.Coin);
        }
        #endregion

        #region Poking Duffy
        [Fact]
        public void PokingDuffyThirtyTimesInARowUnlocksBruised()
        {
            Session game = Lobby();

            // All thirty pokes go in one Do, back to back, so none is a second apart.
            game.Do(Enumerable.Repeat("click Duffy", 30).ToArray());

            Assert.True(game.RunUntil(SceneCategory.Incubation, 2f));
            Assert.Equal(CostumeCategory.Bruised, IncubationControl.Costume);
            Assert.True(Save.Costumes.GetUnlock((int)CostumeCategory.Bruised));
            // Besides the hatch, the Bruised achievement is reported at 100.
            Assert.Equal(100.0, PlayGamesPlatform.Achievements["ACHIEVEMENT_ID_BRUISED"]);
            NoExceptions(game);
        }

        [Fact]
        public void TheComboBreaksAfterASecondWithoutAPoke()
        {
            Session game = Lobby();

            // Two runs of 29 pokes with a 1.1 s gap: 58 pokes in all, but neither run reaches 30,
            // so nothing hatches.
            game.Do(Enumerable.Repeat("click Duffy", 29).ToArray());
            game.Do("wait 1.1");
            game.Do(Enumerable.Repeat("click Duffy", 29).ToArray());
            game.Do("wait 0.5");

            Assert.Equal(SceneCategory.Lobby, game.Scene);
            Assert.False(Save.Costumes.GetUnlock((int)CostumeCategory.Bruised));
        }

        [Fact]
        public void APokeSometimesDropsCoinsAndTheLobbyCountShowsThem()
        {
            // Bruised starts unlocked. The predicate clicks Duffy each time it is checked, until
            // coins appear or 10 s pass.
            Session game = Lobby(save => save.Costumes.SetUnlock(true, (int)CostumeCategory.Bruised));

            Assert.True(game.RunUntil(() => { game.Do("click Duffy"); return Save.Coin > 0; }, 10f));

            Assert.Equal(Save.Coin.ToString(), TextOf("Coin"));
            NoExceptions(game);
        }
        #endregion

        #region Reward ads
        [Fact]
        public void AfterAClearTheRewardAdButtonAdds75CoinsOnceThenShowsItsWait()
        {
            // The reward-ad tutorial is done, coins start at 10, and the last video was an hour
            // ago, so the TV is ready after stage 8's clear.
            Session game = Cleared(8, save => { save.TutorialRewardAds = true; save.Coin = 10; LastVideo(60); });

            // The first watch adds 75 coins (10 → 85). A second click pays nothing and shows a
            // wait just under six minutes.
            game.Do("click TV", "wait 1.5");
            Assert.Equal(85, Save.Coin);
            Assert.Equal("85", TextOf("Coins"));
            game.Do("click TV", "wait 1.5");

            Assert.Equal(85, Save.Coin);
            Assert.StartsWith("00:05:5", TextOf("TV/RemainingTime"));
            NoExceptions(game);
        }

        [Fact]
        public void TheStage5MessageShowsTheRewardVideoAndTheTVAppears()
        {
            // The reward-ad tutorial is not set: stage 5's message offers RewardAds, and watching
            // it pays 75, sets the tutorial and brings up the TV.
            Session game = Cleared(5, save => { save.Coin = 10; LastVideo(60); });

            game.Do("click RewardAds", "wait 1.5");

            Assert.Equal(85, Save.Coin);
            Assert.True(Save.TutorialRewardAds);
            Assert.NotNull(Game.Find("TV/RemainingTime"));
            NoExceptions(game);
        }

        [Theory]
        [InlineData(5.5, false)]
        [InlineData(6.5, true)]
        public void TheRewardVideoWaitsSixMinutesFromTheLastOne(double minutesAgo, bool ready)
        {
            // 5.5 minutes ago is not enough, so coins stay 10 and about half a minute is left. 6.5
            // minutes pays 75 and restarts the six-minute wait.
            Session game = Cleared(8, save => { save.TutorialRewardAds = true; save.Coin = 10; LastVideo(minutesAgo); });

            game.Do("click TV", "wait 1.5");

            Assert.Equal(ready ? 85 : 10, Save.Coin);
            Assert.StartsWith(ready ? "00:05:5" : "00:00:", TextOf("TV/RemainingTime"));
        }
        #endregion

        #region Banner and interstitial ads
        [Theory]
        [InlineData(false, 5, false, false)]
        [InlineData(false, 6, true, false)]
        [InlineData(false, 7, true, true)]
        [InlineData(true, 52, false, false)]
        public void AdsShowOnlyWithoutNoAdsAndFromTheirStage(bool noAds, int progressed, bool banner, bool interstitial)
        {
            // The banner starts from progressed stage 6 and the interstitial from 7. NoAds turns
            // both off even at stage 52.
            Boot(save => { save.NoAds = noAds; save.ProgressedStage = progressed; });

            Assert.Equal(banner, Object.FindObjectOfType<AdmobBannerControl>().IsShowBanner());
            Assert.Equal(interstitial, Object.FindObjectOfType<AdmobInterstitialAdControl>().IsShowAd());
        }

        [Fact]
        public void AfterTheInterstitialClosesTheNextStageLoads()
        {
            // After stage 8 the interstitial is due, and NextStage still reaches LoadingStage with
            // stage 9 as current.
            Session game = Cleared(8);
            Assert.True(Object.FindObjectOfType<AdmobInterstitialAdControl>().IsShowAd());

            game.Do("click NextStage");

            Assert.True(game.RunUntil(SceneCategory.LoadingStage, 2f));
            Assert.Equal(9, Save.CurrentStage);
            NoExceptions(game);
        }
        #endregion

        #region Purchases
        [Fact]
        public void TheNoAdsButtonLeavesAdsOnUntilTheStorePays()
        {
            Session game = Lobby(save => save.ProgressedStage = 8);

            // An unpaid NoAds click logs the unpaid line, grants neither the flag nor TV, and
            // leaves the banner's private shownScene on Lobby.
            game.Do("click NoAds", "wait 0.5");
            Assert.False(Save.NoAds);
            Assert.False(Save.Costumes.GetUnlock((int)CostumeCategory.TV));
            Assert.Contains(">> IAPControl : purchase not paid : runawayduffy_noads", game.Log);
            Assert.Equal(SceneCategory.Lobby, Get(Object.FindObjectOfType<AdmobBannerControl>(), "shownScene"));

            // Once the store pays, the same click sets NoAds, unlocks TV and stops the
            // interstitial.
            Billing.Store.TestPays = true;
            game.Do("click NoAds", "wait 0.5");
            Assert.True(Save.NoAds);
            Assert.True(Save.Costumes.GetUnlock((int)CostumeCategory.TV));
            Assert.False(Object.FindObjectOfType<AdmobInterstitialAdControl>().IsShowAd());
        }

        [Fact]
        public void EachPurchaseGrantsItsFlagAndCostumeOnlyWhenPaid()
        {
            Boot();
            (Action buy, Func<bool> flag, CostumeCategory costume)[] products =
            {
                (IAPControl.Instance.BuyNoAds, () => Save.NoAds, CostumeCategory.TV),
                (IAPControl.Instance.BuyBonusCoin, () => Save.BonusCoin, CostumeCategory.Mechanic),
                (IAPControl.Instance.BuyBonusReward, () => Save.BonusReward, CostumeCategory.Gold),
            };
            // The unpaid round runs first, so each flag and costume is still false when checked.
            // The paid round then grants all three products.
            foreach (bool paid in new[] { false, true })
            {
                Billing.Store.TestPays = paid;
                foreach ((Action buy, Func<bool> flag, CostumeCategory costume) in products)
                {
                    buy();
                    Assert.Equal(paid, flag());
                    Assert.Equal(paid, Save.Costumes.GetUnlock((int)costume));
                }
            }
        }
        #endregion

        /// <summary>
        /// Returns the value of a field on target, looked up by name through Build.Get; here it
        /// reads BlockPlayer's blockList and the banner's shownScene.
        /// </summary>
        private static object Get(object target, string field) => Build.Get(target, field);
    }
}
