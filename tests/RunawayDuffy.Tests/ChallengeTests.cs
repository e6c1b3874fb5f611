/*
 * Drives the Mountain challenge through a Session, which boots the game, runs scripted input
 * strings and steps frames until a condition holds or a time limit runs out. Each call to Stop
 * plays one jump: it times a press and release of the touch screen against the height of the
 * moving block over the last landed block. The first test goes from the Lobby through level, high
 * and low landings to the Result and back, and checks that the run's ProgressCount becomes the
 * saved and shown record. The second counts landings on blocks of one speed.
 */
using System;
using SoldeTro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace RunawayDuffy.Tests
{
    public class ChallengeTests
    {
        [Fact]
        public void AMountainRunFromTheLobbyEndsOnADeathAndItsRecordIsSavedAndShownOnTheLobby()
        {
            Session game = new Session();
            Assert.True(game.RunUntil(SceneCategory.Title, 10f));
            // Challenge 0 is opened in the save before GameStart is clicked; its record is read
            // back at the end as the Mountain record.
            Session.Save.Challenges.OpenChallenge(0);
            game.Do("click GameStart");
            Assert.True(game.RunUntil(SceneCategory.Lobby, 5f));
            game.Do("wait 1", "click ChallengeMode", "wait 1", "click Mountain");
            Assert.True(game.RunUntil(SceneCategory.PlayMountain, 5f));
            DuffyController duffy = DuffyController.Instance;
            BlockGenerator blocks = BlockGenerator.Instance;

            // stopped level with the last block: perfect jumps, each landing counts
            for (int i = 0; i < 4; i++)
            {
                // A gap under 0.15 counts as level with the last block, so four such stops build a
                // combo of 4 without losing life.
                Assert.True(Stop(game, d => Math.Abs(d) < 0.15f));
            }
            Assert.Equal(4, duffy.PerfectCombo);
            Assert.Equal(4, duffy.ProgressCount);
            Assert.Equal(100, duffy.CurrentLife);

            // stopped high: Duffy climbs and it costs life
            Assert.True(Stop(game, d => d > 2f));
            // A stop more than 2 above the last block resets the combo and takes at least 20 of
            // the 100 life.
            Assert.Equal(0, duffy.PerfectCombo);
            Assert.True(duffy.CurrentLife <= 80);

            // stopped low until he falls below the floor (hawk) or into a pine's web: the run ends
            while (game.Scene == SceneCategory.PlayMountain && Stop(game, d => d < -5f))
            {
            }
            // Read after the low stops end the run and before the Result loads, so it holds the
            // final count of this run.
            int record = duffy.ProgressCount;
            Assert.True(game.RunUntil(SceneCategory.Result, 10f));
            // The null-conditional yields null while the panel isn't there yet, so the next
            // RunUntil waits for the text to be filled in.
            Func<string> shown = () => Find("MountainPanel/Record")?.GetComponent<Text>().text;
            Assert.True(game.RunUntil(() => !string.IsNullOrEmpty(shown()), 5f));
            Assert.Equal(record.ToString(), shown());
            Assert.True(game.RunUntil(() => Find("MountainButtons/Lobby") != null, 10f));
            Assert.Equal(record, Session.Save.Challenges.GetRecord(0));

            game.Do("click MountainButtons/Lobby");
            Assert.True(game.RunUntil(SceneCategory.Lobby, 5f));
            // The Lobby needs half a second before its record label is read.
            game.Do("wait 0.5");
            Assert.Equal(record.ToString(), Find("Mountain/MountainRecord/Record").GetComponent<Text>().text);
            Assert.DoesNotContain(game.Log, line => line.Contains("Exception"));
        }

        [Fact]
        public void TheMountainsThirdStretchOfBlocksIsAsLongAsTheOthers()
        {
            Session game = new Session();
            Assert.True(game.RunUntil(SceneCategory.Title, 10f));
            Session.Save.Challenges.OpenChallenge(0);
            // Starts the Mountain run straight from the Title, without the Lobby menu clicks of
            // the first test.
            LoadingPlayControl.CallPlayLoading(LoadingPlayControl.PlayType.Mountain);
            Assert.True(game.RunUntil(SceneCategory.PlayMountain, 5f));

            // the stretches come at speeds 12, 14, 14.4 (the third, random ways), 16.8: land on each block up to the fourth
            int third = 0;
            // Starts as the block Duffy already stands on, so the loop's condition is checked
            // before the first jump too.
            Block landed = BlockGenerator.Instance.PreviousBlock;
            // Continues until Duffy has landed on a Normal block of speed 16 or more, meaning the
            // 16.8 stretch has been reached.
            while (landed.Type != BlockCategory.Normal || landed.Speed < 16f)
            {
                Assert.True(Stop(game, d => Math.Abs(d) < 0.15f));
                landed = BlockGenerator.Instance.PreviousBlock;
                // Speeds are floats, so 14.4 is matched within 0.01, and only Normal blocks are
                // counted.
                third += landed.Type == BlockCategory.Normal && Math.Abs(landed.Speed - 14.4f) < 0.01f ? 1 : 0;
            }
            Assert.InRange(third, 5, 6);
        }

        private static GameObject Find(string name)
        {
            return global::RunawayDuffy.Host.Game.Find(name);
        }

        /// <summary>
        /// Holds the touch once Duffy waits on a new moving block and lets go when the block's top is that far above the
        /// last one's (the player's eye); false when the run ended first.
        /// </summary>
        private static bool Stop(Session game, Func<float, bool> height)
        {
            DuffyController duffy = DuffyController.Instance;
            Func<Block> current = () => BlockGenerator.Instance.CurrentBlock;
            // Ready means the run is live, Duffy is idle, and the current block is new, active and
            // not a FakeBlock. Checking this again later shows whether the run ended or the block
            // changed while the touch was held.
            Func<bool> ready = () => duffy.IsPlaying() && duffy.GameReady && duffy.State == DuffyController.DuffyState.Idle
                && current() != BlockGenerator.Instance.PreviousBlock && current().State == Block.BlockState.Active && current().GetComponent<FakeBlock>() == null;
            // No ready block within 10 s means the run is over.
            if (!game.RunUntil(ready, 10f))
            {
                return false;
            }
            // The landing count before the jump; a higher count afterwards shows this jump landed.
            int landings = duffy.Progress;
            game.Do("press TouchScreen");
            // The gap is current top minus previous top. For example, with d => Math.Abs(d) <
            // 0.15f the touch is let go when the tops are within 0.15. If readiness was lost
            // instead, the touch is still released and the result depends only on whether play
            // goes on.
            if (!game.RunUntil(() => !ready() || height(current().TopHeight - BlockGenerator.Instance.PreviousBlock.TopHeight), 10f) || !ready())
            {
                game.Do("release TouchScreen");
                return duffy.IsPlaying();
            }
            game.Do("release TouchScreen");
            // True only if a new landing was counted and the run is still playing after it.
            return game.RunUntil(() => duffy.Progress > landings || !duffy.IsPlaying(), 10f) && duffy.IsPlaying();
        }
    }
}
