/*
 * Boots the game on a fresh data folder through Session and checks its launch path: the logo to
 * the Title, the Title to the Lobby, and the Lobby starting stages and challenges. Typed commands
 * such as click, wait, key and drag are run through Session.Do, and game frames are run through
 * RunUntil. Results are read from the save, from objects found by name, and from the log that
 * Session collects. ToLobby, Stage and Asked are shared by the tests. WriteLegacySave runs through
 * the beforeBoot hook, so the earlier-format keys exist before the game's first frame.
 */
using System;
using System.Linq;
using RunawayDuffy.Host;
using SoldeTro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

namespace RunawayDuffy.Tests
{
    public class LaunchTests
    {
        [Fact]
        public void FirstLaunchGoesFromTheLogoThroughTheTitleToTheLobbyWithANewSave()
        {
            Session game = new Session();

            // The logo scene must hand over to the Title within 10 seconds of Engine.Step frames.
            Assert.True(game.RunUntil(SceneCategory.Title, 10f));
            // Do returns the session, so the scene can be read straight after waiting. Idling for
            // 2 seconds must not leave the Title.
            Assert.Equal(SceneCategory.Title, game.Do("wait 2").Scene);
            ToLobby(game);

            Assert.Equal(1, Session.Save.ProgressedStage);
            Assert.Equal(0, Session.Save.Coin);
            Assert.Equal("0", Game.Find("CoinPanel/Coin").GetComponent<Text>().text);
            Assert.True(Stage(1).Opening);
            // Range(2, LENGTH - 1) yields stage numbers 2 to LENGTH. For example, LENGTH 5 gives
            // 2, 3, 4 and 5, which is every stage after the first.
            Assert.All(Enumerable.Range(2, ForestStageLoader.LENGTH - 1), n => Assert.False(Stage(n).Opening));
            Assert.DoesNotContain(game.Log, line => line.Contains("Exception"));
        }

        [Fact]
        public void TheLobbyStartsAnOpenStageOrChallengeButNotALockedOne()
        {
            Session game = new Session();
            Assert.True(game.RunUntil(SceneCategory.Title, 10f));
            // The challenge is opened in the save before the Lobby is built, so its button reads
            // it as open.
            Session.Save.Challenges.OpenChallenge(0);
            ToLobby(game);

            // Two clicks with a pause is the gesture that starts stage 1 below. Here it must not
            // start the locked Stage_2.
            game.Do("click Stage_2", "wait 0.5", "click Stage_2", "wait 1");
            Assert.False(Asked(game, SceneCategory.LoadingStage, 0));
            game.Do("click Stage_1", "wait 0.5", "click Stage_1");
            Assert.True(game.RunUntil(() => Asked(game, SceneCategory.LoadingStage, 0), 1f));
            Assert.Equal(1, Session.Save.CurrentStage);

            // This jumps back to the Lobby without the Title, keeping the same save and log.
            LobbyControl.CallScene();
            Assert.True(game.RunUntil(SceneCategory.Lobby, 1f));
            // Log lines written so far, including the earlier stage load, are skipped by Asked.
            int mark = game.Log.Count;
            // Cliff gets the same two-click gesture, but no play load may follow it within the
            // waits.
            game.Do("wait 0.1", "click ChallengeMode", "wait 0.5", "click Cliff", "wait 0.5", "click Cliff", "wait 1.5");
            Assert.False(Asked(game, SceneCategory.LoadingPlay, mark));
            game.Do("click Mountain", "wait 0.5", "click Mountain");
            Assert.True(game.RunUntil(() => Asked(game, SceneCategory.LoadingPlay, mark), 1.5f));
            Assert.Equal(LobbyControl.LobbyMode.Challenge, LobbyControl.Mode);
        }

        [Fact]
        public void ASaveOfTheEarlierVersionIsCarriedIntoTheLobbyOnce()
        {
            // Runs after the folder is created and before Game.Boot, so the boot finds only the
            // legacy keys.
            Session game = new Session(beforeBoot: data => WriteLegacySave(data, progressedStage: 10, coin: 1234));
            Assert.True(game.RunUntil(SceneCategory.Title, 10f));
            ToLobby(game);

            Assert.Equal(10, Session.Save.ProgressedStage);
            Assert.Equal("1234", Game.Find("CoinPanel/Coin").GetComponent<Text>().text);
            Assert.True(Stage(10).Opening);
            Assert.False(Stage(11).Opening);
            // Legacy Ranks[2] = 2 must appear as stage 3's rank, so legacy index i maps to stage i
            // + 1.
            Assert.Equal(2, Stage(3).Rank);
            Assert.Equal(0, Session.Save.Challenges.GetRecord(0));
            Assert.Equal(-1, Session.Save.Challenges.GetRecord(1));

            // The second boot on the same folder must show 1300, not the legacy 1234. That means
            // the legacy data is not carried over again.
            Session.Save.Coin = 1300;
            Session again = new Session(game.Data);
            Assert.True(again.RunUntil(SceneCategory.Title, 10f));
            ToLobby(again);
            Assert.Equal("1300", Game.Find("CoinPanel/Coin").GetComponent<Text>().text);
            Assert.True(Stage(10).Opening);
        }

        [Fact]
        public void ABadlyTypedCommandIsReportedAndTheStartGoesOn()
        {
            Session game = new Session();

            // The bad commands are a wait with no number, a wait with a word, an unknown key name,
            // and a drag with a non-numeric amount. The last wait 6 shows the start still reaches
            // the Title after the errors.
            game.Do("wait", "wait six", "key Esc", "drag GameSelector x", "wait 6");

            // A bare wait is reported with an empty value after the colon.
            Assert.Contains("not a number: ", game.Log);
            Assert.Contains("not a number: six", game.Log);
            Assert.Contains("unknown key: Esc", game.Log);
            Assert.Contains("not a number: x", game.Log);
            Assert.Equal(SceneCategory.Title, game.Scene);
        }

        [Fact]
        public void TheChallengeSelectorStillScrollsAfterTwoDragsPastItsEndInOneFrame()
        {
            Session game = new Session();
            Assert.True(game.RunUntil(SceneCategory.Title, 10f));
            ToLobby(game);
            game.Do("click ChallengeMode", "wait 1");
            GameSelector selector = Object.FindObjectOfType<GameSelector>();
            int last = selector.SelectionItemList.Count - 1;
            // Starts one before the end, so the two drags that follow push past the last item.
            selector.ScrollTo(last - 1);
            game.Do("wait 1");

            // Both drags are sent directly with no frame in between. Only the drag typed
            // afterwards lets frames run.
            PointerInput.Drag(selector.gameObject, -10);
            PointerInput.Drag(selector.gameObject, -10);
            game.Do("wait 1", "drag GameSelector 10", "wait 1");

            // Ending at last - 1 shows the opposite drag still moved the selector back one item.
            Assert.Equal(last - 1, selector.CurrentItem);
        }

        private static void ToLobby(Session game)
        {
            game.Do("click GameStart");
            Assert.True(game.RunUntil(SceneCategory.Lobby, 3f));
            // A short wait lets the Lobby's objects settle before they are looked up.
            game.Do("wait 0.1");
        }

        private static StageNumber Stage(int n)
        {
            return Game.Find("Stage_" + n).GetComponent<StageNumber>();
        }

        /// <summary>Whether the scene was loaded, or asked for before its loader joined the start, after log line MARK.</summary>
        private static bool Asked(Session game, SceneCategory scene, int mark)
        {
            // A load is logged as "[scene] Name (index)". A scene asked for before its loader was
            // ready is logged with "no scene is loaded: scene index " instead.
            int index = (int)scene;
            // The space after the index keeps scene 1 from matching a line for scene 12.
            return game.Log.Skip(mark).Any(line => line == "[scene] " + scene + " (" + index + ")" || line.StartsWith("[scene] no scene is loaded: scene " + index + " "));
        }

        /// <summary>The earlier version's save: its PlayCount key and PlayData as PlayDatabase's Serialize wrote it (Base64 of BinaryFormatter).</summary>
        private static void WriteLegacySave(string data, int progressedStage, int coin)
        {
            // Array sizes follow the legacy layout: one rank and quest slot per forest stage, 7
            // stories, 200 costumes and 12 constellations.
            PlayData play = new PlayData
            {
                ProgressedStage = progressedStage,
                CurrentStage = progressedStage,
                Coin = coin,
                Ranks = new int[ForestStageLoader.LENGTH],
                QuestUnlocks = new bool[ForestStageLoader.LENGTH],
                StoryUnlocks = new bool[7],
                CostumeUnlocks = new bool[200],
                ConstellationUnLocks = new bool[12],
            };
            play.Ranks[2] = 2;
            play.CostumeUnlocks[0] = true;
            // Prefs are pointed at the session folder and reloaded before writing, so the keys
            // land where the game will boot from.
            Application.SetDataPath(data);
            PlayerPrefs.Reload();
            PlayerPrefs.SetInt("APP_DATA_PLAY_COUNT", 5);
            PlayerPrefs.SetString("APP_DATA_PLAYDATA", Convert.ToBase64String(PlayData.ToByteArray(play)));
        }
    }
}
