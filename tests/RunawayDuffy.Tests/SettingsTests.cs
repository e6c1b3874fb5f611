/*
 * Checks the settings reached from the Title, a restart on the same data folder, and the Lobby's
 * escape path. The settings covered are the music switch, the language choice, and cloud save and
 * load, which use a savedgames folder inside the session's data folder. AtTitle boots a session,
 * or reboots an existing folder when given one, and then runs one more frame. Settings that must
 * outlast a restart are checked by calling AtTitle again with game.Data. The last test round-trips
 * the save bundle through its byte form without any UI.
 */
using System.IO;
using RunawayDuffy.Host;
using SoldeTro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace RunawayDuffy.Tests
{
    public class SettingsTests
    {
        private static Session AtTitle(string data = null)
        {
            Session game = new Session(data);
            Assert.True(game.RunUntil(SceneCategory.Title, 10f));
            // One extra frame after the Title loads lets its objects, such as the music player,
            // start before they are checked.
            Engine.Frame();
            return game;
        }

        private static string TextOf(string name)
        {
            return Game.Find(name).GetComponent<Text>().text;
        }

        private static bool MusicPlaying => BGMPlayer.Instance.GetComponent<AudioSource>().isPlaying;

        [Fact]
        public void MusicTurnedOffStopsAndStaysOffAfterARestart()
        {
            Session game = AtTitle();
            Assert.True(MusicPlaying);

            game.Do("click Setting", "wait 1", "click BGM", "wait 1");

            Assert.False(MusicPlaying);
            Assert.Equal("off", TextOf("BGM/Music"));
            // A second boot on the same folder must read the stored music setting and keep the
            // music silent.
            AtTitle(game.Data);
            Assert.False(MusicPlaying);
        }

        [Fact]
        public void KoreanChosenShowsTextsInKoreanAndIsKeptAfterARestart()
        {
            Session game = AtTitle();

            // GameMethod is opened after choosing Korean so that a page's text can be compared in
            // the new language.
            game.Do("click Setting", "wait 1", "click Language", "wait 1", "click Korean", "wait 1", "click GameMethod", "wait 1");

            Assert.Equal(SceneCategory.GameMethod, game.Scene);
            Assert.Equal("화면을 터치해보세요.", TextOf("Page1/Text"));
            AtTitle(game.Data);
            // The costume table is loaded after the restart, so the Korean costume name shows the
            // language choice was kept.
            CostumeDatabase.Load();
            Assert.Equal("더피", LanguageDatabase.GetString(CostumeDatabase.Select(CostumeCategory.Duffy).NameKey));
        }

        [Fact]
        public void CloudLoadBringsBackTheSavedCoinsAndStages()
        {
            Session game = AtTitle();
            Session.Save.Coin = 1234;
            Session.Save.ProgressedStage = 9;
            Session.Save.Ranks.SetStar(3, 8);

            // The first pass saves and goes back, and the second saves again. Assert.Single then
            // shows that saving twice still leaves one .sav file.
            game.Do("click Setting", "wait 1", "click Cloud", "wait 1", "click CloudSave", "wait 2", "click Back", "wait 1");
            game.Do("click Cloud", "wait 1", "click CloudSave", "wait 0.5");
            Assert.Equal("Save completed", TextOf("Message"));
            Assert.Single(Directory.GetFiles(Path.Combine(game.Data, "savedgames"), "*.sav"));
            // Local data is reinitialised, so the values checked below can only come from the
            // cloud load.
            LocalFileSystem<FileSystem, GameData>.Instance.Initialize();
            game.Do("wait 2", "click CloudLoad", "wait 0.5");

            Assert.Equal("Load completed", TextOf("Message"));
            Assert.Equal(1234, Session.Save.Coin);
            Assert.Equal(9, Session.Save.ProgressedStage);
            Assert.Equal(3, Session.Save.Ranks.GetStar(8));
        }

        [Fact]
        public void ACorruptCloudSaveIsNotLoadedAndLeavesTheLocalData()
        {
            Session game = AtTitle();
            Session.Save.Coin = 55;
            string folder = Path.Combine(game.Data, "savedgames");
            Directory.CreateDirectory(folder);
            // Three bytes cannot be a valid save, but a matching meta file with a description and
            // a time makes the entry appear.
            File.WriteAllBytes(Path.Combine(folder, "Save1234567.sav"), new byte[] { 1, 2, 3 });
            File.WriteAllLines(Path.Combine(folder, "Save1234567.meta"), new[] { "Saved Game at noon", "00:10:00" });

            game.Do("click Setting", "wait 1", "click Cloud", "wait 1", "click CloudLoad", "wait 0.5");

            // The message stays at loading and the coins stay 55, so the bad file changes nothing.
            Assert.Equal("Now loading...", TextOf("Message"));
            Assert.Equal(55, Session.Save.Coin);
            Assert.DoesNotContain(game.Log, line => line.Contains("NullReferenceException"));
        }

        [Fact]
        public void EscapeInTheLobbyOpensExitAndItsReturnGoesToTheTitle()
        {
            Session game = AtTitle();
            LobbyControl.CallScene();
            Assert.True(game.RunUntil(SceneCategory.Lobby, 5f));

            game.Do("key Escape");
            Assert.True(game.RunUntil(SceneCategory.Exit, 1f));
            game.Do("click Return");

            Assert.True(game.RunUntil(SceneCategory.Title, 2f));
        }

        [Fact]
        public void SaveDataSurvivesTheCloudBytesAndOverwritesTheLocalData()
        {
            AtTitle();
            GameData data = Session.Save;
            data.Coin = 777;
            data.Star = 41;
            data.ProgressedStage = 12;
            data.NoAds = true;
            data.Ranks.SetStar(2, 11);
            data.Quests.SetUnlock(true, 4);
            data.Storys.SetUnlock(true, 3);
            data.Costumes.SetUnlock(true, 60);
            data.Constellations.SetUnlock(true, 5);
            data.Challenges.SetRecord(15, 2);
            FileSystem fileSystem = LocalFileSystem<FileSystem, GameData>.Instance;

            // The bundle goes to bytes, local data is reinitialised, and then the bundle is set
            // back from those bytes.
            byte[] bytes = GooglePlayService<GoogleSaveDataBundle, FileSystem>.ToByteArray(fileSystem.GetGoogleSaveDataBundle());
            fileSystem.Initialize();
            fileSystem.SetGoogleSaveDataBundle(GooglePlayService<GoogleSaveDataBundle, FileSystem>.FromByteArray(bytes));

            Assert.Equal((777, 41, 12, true), (data.Coin, data.Star, data.ProgressedStage, data.NoAds));
            Assert.Equal(2, data.Ranks.GetStar(11));
            Assert.True(data.Quests.GetUnlock(4) && data.Storys.GetUnlock(3) && data.Costumes.GetUnlock(60) && data.Constellations.GetUnlock(5));
            Assert.Equal(15, data.Challenges.GetRecord(2));
            // Costume 61 stays locked, so only the slot that was set carries over.
            Assert.False(data.Costumes.GetUnlock(61));
        }
    }
}
