/*
 * Plays stages through the same touch commands a player would use, and also calls the stage
 * controller's result methods directly. Stop drives one block at a time. It waits until Duffy is
 * idle over an active block, dismisses tutorial messages while it waits, presses TouchScreen, and
 * releases it once the new block's top has risen by an amount its predicate accepts. Loops that
 * call Stop until it returns false play a stage to its end. Lobby and Story put a session at the
 * Lobby or inside a stage. Find and Text look objects up by name, and Text returns null when the
 * object is absent.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using SoldeTro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace RunawayDuffy.Tests
{
    public class StageTests
    {
        [Fact]
        public void Stage1FromTheLobbyIsClearedThroughItsTutorialAndTheResultOpensStage2()
        {
            // The single click is enough here, unlike the two-click gesture the launch tests use.
            Session game = Lobby();
            game.Do("click Stage_1");
            Assert.True(game.RunUntil(SceneCategory.Play, 5f));

            // the first tutorial message stops the time: the block waits until it is dismissed
            Assert.True(game.RunUntil(() => Text("TutorialMessage") != null, 5f));
            // While the tutorial message is shown, the block's height must not change over a
            // second.
            float y = BlockPlayer.Instance.CurrentBlock.Transform.position.y;
            game.Do("wait 1");
            Assert.Equal(y, BlockPlayer.Instance.CurrentBlock.Transform.position.y);

            List<string> messages = new List<string>();
            // The empty loop body is intended: each Stop call plays one block and collects any
            // tutorial messages shown. The loop ends when the stage stops being playable.
            while (Stop(game, d => Math.Abs(d) < 0.1f, messages))
            {
            }
            Assert.Equal(new[] { "Tap your screen.", "Duffy can't fly because it is just a little bird.", "Help Duffy's movement, please." }, messages);
            Assert.True(game.RunUntil(SceneCategory.Result, 10f));
            // Waiting until the Coins text equals the saved coin lets the result panel finish
            // counting before the save is checked.
            Assert.True(game.RunUntil(() => Find("TutorialSuccessPanel/Star3") != null && Text("Coins") == Session.Save.Coin.ToString(), 10f));
            Assert.Equal(3, Session.Save.Ranks.GetStar(1));
            Assert.Equal(2, Session.Save.ProgressedStage);

            game.Do("click Lobby");
            Assert.True(game.RunUntil(SceneCategory.Lobby, 5f));
            // A short wait lets the Lobby's stage buttons read the new progress.
            game.Do("wait 0.5");
            Assert.True(Find("Stage_2").GetComponent<StageNumber>().Opening);
            Assert.False(Find("Stage_3").GetComponent<StageNumber>().Opening);
            Assert.DoesNotContain(game.Log, line => line.Contains("Exception"));
        }

        [Fact]
        public void PauseFreezesTheBlockAndAStopTooLowLetsTheHawkTakeDuffyAndFailsTheStage()
        {
            Session game = Lobby();
            game.Do("click Stage_1");
            Assert.True(game.RunUntil(() => Find("TutorialResume") != null, 10f));
            // The tutorial message is dismissed first, because Pause can only be clicked once play
            // runs.
            game.Do("click TutorialResume", "wait 0.2", "click Pause");
            float y = BlockPlayer.Instance.CurrentBlock.Transform.position.y;
            game.Do("wait 1");
            Assert.Equal(y, BlockPlayer.Instance.CurrentBlock.Transform.position.y);
            game.Do("click Resume", "wait 0.2");
            // After Resume the block has risen above its paused height.
            Assert.True(BlockPlayer.Instance.CurrentBlock.Transform.position.y > y);

            // the block is still far below Duffy: he falls below the floor
            game.Do("press TouchScreen", "release TouchScreen");
            Assert.True(game.RunUntil(SceneCategory.Result, 10f));
            Assert.True(game.RunUntil(() => Find("TutorialFailPanel/Title") != null, 2f));
            Assert.Equal("FAIL", Text("TutorialFailPanel/Title"));
            Assert.Equal(1, Session.Save.DeathCount);
            // Progress stays at 1, so a failure opens no stage, and the Replay button must be
            // offered.
            Assert.Equal(1, Session.Save.ProgressedStage);
            Assert.NotNull(Find("TutorialFailPanel/Replay"));
            Assert.DoesNotContain(game.Log, line => line.Contains("Exception"));
        }

        [Fact]
        public void Stage11PerfectStopsKeepLifeAHighStopCostsTheClimbAndStoppingEachBlockRightClearsIt()
        {
            Session game = Story(11);
            DuffyStageController duffy = DuffyStageController.Instance;

            // A stop within 0.25 of the last top counts as perfect. The block's top is then
            // matched to the previous top to 4 decimals, and life is not reduced.
            Assert.True(Stop(game, d => Math.Abs(d) < 0.25f));
            Assert.Equal(1, duffy.PerfectCombo);
            Assert.Equal(90, duffy.CurrentLife);
            Assert.Equal(BlockPlayer.Instance.PreviousBlock.TopHeight, BlockPlayer.Instance.CurrentBlock.TopHeight, 4);

            float climb = 0;
            // The predicate stores each difference it sees, so climb holds the one that first
            // passed 1.
            Assert.True(Stop(game, d => (climb = d) > 1f));
            Assert.Equal(0, duffy.PerfectCombo);
            // Life drops by 10 per unit climbed, truncated. For example, a climb of 1.53 costs
            // (int)15.3 = 15, leaving 75.
            Assert.Equal(90 - (int)(10 * climb), duffy.CurrentLife);

            // Plays the remaining blocks with near-perfect stops until the stage ends.
            while (Stop(game, d => Math.Abs(d) < 0.1f))
            {
            }
            Assert.True(game.RunUntil(SceneCategory.Result, 10f));
            Assert.InRange(ResultControl.Rank, 1, 3);
            Assert.True(game.RunUntil(() => Find("SuccessPanel/Star" + ResultControl.Rank) != null, 5f));
            Assert.Equal(ResultControl.Rank, Session.Save.Ranks.GetStar(11));
            Assert.Equal(12, Session.Save.ProgressedStage);
            Assert.DoesNotContain(game.Log, line => line.Contains("Exception"));
        }

        [Fact]
        public void TheRankFollowsLifeAClearPaysHalfThePlayCoinsAndTheRewardAFailPaysThemAllAndOnlyAFirstClearOpensTheNextStage()
        {
            Session game = Story(1);
            DuffyStageController duffy = DuffyStageController.Instance;
            // GetRank is non-public, so it is called through reflection with no arguments.
            MethodInfo rank = typeof(DuffyStageController).GetMethod("GetRank", BindingFlags.Instance | BindingFlags.NonPublic);
            // The pairs pin each threshold: 60 or more gives 3 stars, 40 to 59 gives 2, 20 to 39
            // gives 1, and below 20 gives 0.
            foreach ((int life, int stars) in new[] { (80, 3), (60, 3), (59, 2), (40, 2), (39, 1), (20, 1), (19, 0) })
            {
                duffy.CurrentLife = life;
                Assert.Equal(stars, rank.Invoke(duffy, null));
            }

            // first clear with 2 stars: stage 2 opens, the quest reward (10) is paid
            duffy.CurrentLife = 45;
            duffy.PlayCoin = 10;
            duffy.ClearStage();
            Assert.Equal(2, Session.Save.ProgressedStage);
            Assert.Equal(5 + 10, Session.Save.Coin);
            Assert.Equal(2, Session.Save.Star);
            Assert.Equal(2, Session.Save.Ranks.GetStar(1));

            // a replay: a better rank is recorded and its stars added, the quest is done (no reward), no stage opens
            game = Story(1, game);
            duffy = DuffyStageController.Instance;
            duffy.CurrentLife = 80;
            duffy.PlayCoin = 4;
            duffy.ClearStage();
            Assert.Equal(2, Session.Save.ProgressedStage);
            // Life 80 gives 3 stars, so 15 plus half of 4 is 17. The stars go from 2 to 5, meaning
            // the full 3 are added rather than the difference.
            Assert.Equal(15 + 2, Session.Save.Coin);
            Assert.Equal(5, Session.Save.Star);
            Assert.Equal(3, Session.Save.Ranks.GetStar(1));

            duffy.PlayCoin = 7;
            duffy.FailStage();
            // A failure pays the full 7 coins and adds one death.
            Assert.Equal(17 + 7, Session.Save.Coin);
            Assert.Equal(1, Session.Save.DeathCount);
        }

        [Fact]
        public void TheFirstFallOntoAFakeBlockOffersToContinueAndTheVideoBringsDuffyBack()
        {
            Session game = Story(12);
            DuffyStageController duffy = DuffyStageController.Instance;
            // Normal stops continue until the current block is a fake one. Each pass waits for
            // Duffy to stand idle again.
            while (BlockPlayer.Instance.CurrentBlock.GetComponent<FakeStageBlock>() == null)
            {
                Assert.True(Stop(game, d => Math.Abs(d) < 0.1f));
                Assert.True(game.RunUntil(() => duffy.State == DuffyStageController.DuffyState.Idle, 5f));
            }
            // The last real block's top is where Duffy should return after continuing.
            Vector3 safe = BlockPlayer.Instance.PreviousBlock.Top;
            // fake: true lets Stop act on the fake block, which it otherwise skips.
            Assert.True(Stop(game, d => Math.Abs(d) < 0.1f, fake: true));
            Assert.True(game.RunUntil(() => Find("Continue") != null, 6f));
            Assert.Equal(0, duffy.CurrentLife);

            game.Do("click Continue");
            Assert.True(game.RunUntil(() => duffy.State == DuffyStageController.DuffyState.Idle, 8f));
            // Duffy must be back on the saved top within 3 decimals. Life is 90 / 4 = 22 by
            // integer division.
            Assert.Equal(safe.x, DuffyStageController.Transform.position.x, 3);
            Assert.Equal(safe.y, DuffyStageController.Transform.position.y, 3);
            Assert.Equal(90 / 4, duffy.CurrentLife);
            Assert.True(Stop(game, d => Math.Abs(d) < 0.1f));
            Assert.Equal(SceneCategory.Play, game.Scene);
            Assert.DoesNotContain(game.Log, line => line.Contains("Exception"));
        }

        [Fact]
        public void AStageWithATimeLimitCountsItDownOnScreen()
        {
            Session game = Story(41);
            int shown = int.Parse(Text("Time"));
            Assert.InRange(shown, 100, 119);
            game.Do("wait 2");
            // The range allows for frame rounding: 2 seconds later the shown count is 1 to 3
            // lower.
            Assert.InRange(int.Parse(Text("Time")), shown - 3, shown - 1);
        }

        /// <summary>A new game at the Lobby.</summary>
        private static Session Lobby()
        {
            Session game = new Session();
            Assert.True(game.RunUntil(SceneCategory.Title, 10f));
            game.Do("click GameStart");
            Assert.True(game.RunUntil(SceneCategory.Lobby, 5f));
            return game;
        }

        /// <summary>A stage opened (as its Lobby button does) and played once Duffy stands on the start block.</summary>
        private static Session Story(int stage, Session game = null)
        {
            // Only a new save gets ProgressedStage set to the stage. A reused session keeps its
            // progress, which makes the call a replay.
            if (game == null)
            {
                game = new Session();
                Assert.True(game.RunUntil(SceneCategory.Title, 10f));
                Session.Save.ProgressedStage = stage;
            }
            Session.Save.CurrentStage = stage;
            // The loading scene must appear within a second, and then play must be ready within 10
            // seconds.
            LoadingStageControl.CallStage(stage);
            Assert.True(game.RunUntil(SceneCategory.LoadingStage, 1f));
            Assert.True(game.RunUntil(() => game.Scene == SceneCategory.Play && DuffyStageController.Instance.GameReady, 10f));
            if (Find("TutorialResume") != null)
            {
                game.Do("click TutorialResume");
            }
            return game;
        }

        private static GameObject Find(string name)
        {
            // The full name is needed because this file does not import RunawayDuffy.Host.
            return global::RunawayDuffy.Host.Game.Find(name);
        }

        private static string Text(string name)
        {
            return Find(name)?.GetComponent<Text>().text;
        }

        /// <summary>
        /// Runs until Duffy waits on a new block (dismissing tutorial messages, noting them) and lets go of the touch
        /// screen when the block's top is that far above the last one's (the player's eye; fixed blocks at once).
        /// Fake blocks are let pass unless asked for. False when the stage ended first.
        /// </summary>
        private static bool Stop(Session game, Func<float, bool> height, List<string> messages = null, bool fake = false)
        {
            DuffyStageController duffy = DuffyStageController.Instance;
            BlockPlayer blocks = BlockPlayer.Instance;
            // A block is ready to act on only while play runs, Duffy is idle and the block is
            // active. Its being fake or not must also match the fake argument.
            Func<bool> ready = () => game.Scene == SceneCategory.Play && duffy.IsPlaying() && duffy.GameReady
                && duffy.State == DuffyStageController.DuffyState.Idle && blocks.CurrentBlock.State == Block.BlockState.Active
                && (blocks.CurrentBlock.GetComponent<FakeStageBlock>() != null) == fake;
            // This always returns false, so it never ends the wait by itself. It only dismisses a
            // shown message on each check.
            Func<bool> dismiss = () =>
            {
                if (Find("TutorialResume") != null)
                {
                    messages?.Add(Text("TutorialMessage"));
                    game.Do("click TutorialResume");
                }
                return false;
            };
            // The wait needs timeScale above zero, because a tutorial message can pause play.
            // Readiness is checked again so that leaving Play, or timing out, returns false.
            if (!game.RunUntil(() => dismiss() || game.Scene != SceneCategory.Play || (ready() && Time.timeScale > 0), 20f) || !ready())
            {
                return false;
            }
            // A static block is released at once, since its height does not change.
            bool fixedBlock = blocks.CurrentBlock.Type == BlockCategory.Static;
            game.Do("press TouchScreen");
            // The wait ends when the rise above the previous top satisfies the predicate, or when
            // play stops being ready.
            if (!game.RunUntil(() => !ready() || fixedBlock || height(blocks.CurrentBlock.TopHeight - blocks.PreviousBlock.TopHeight), 10f) || !ready())
            {
                return false;
            }
            game.Do("release TouchScreen");
            return true;
        }
    }
}
