/*
 * Keeps the game's save data in the generic local file system bound to GameData and defines the
 * table sizes used for story, costume, constellation and challenge entries. Awake loads the six
 * sub-tables after the base Awake, Initialize resets every field to new-game values, and
 * OpenAllContents fills them with unlocked values. GetGoogleSaveDataBundle and
 * SetGoogleSaveDataBundle copy between FileData and a flat bundle of scalars and arrays. In those
 * copies, Ranks and Quests are keyed by 1-based stage numbers while the other tables use 0-based
 * indexes.
 */
namespace RunawayDuffy
{
    using SoldeTro;
    using PumpSocial;
    using UnityEngine;

    public class FileSystem : LocalFileSystem<FileSystem, GameData>
    {
        /// <summary>
        /// These four sizes fix both the loop bounds in OpenAllContents and the array lengths in
        /// GetGoogleSaveDataBundle. Changing one changes how many entries are exported.
        /// </summary>
        private const int MAXSTORY = 8;
        private const int MAXCOSTUME = 200;
        private const int MAXCONSTELLATION = 12;
        private const int MAXCHALLENGE = 20;

        public static int StoryLength
        {
            get
            {
                return MAXSTORY;
            }
        }

        public static int CostumeLength
        {
            get
            {
                return MAXCOSTUME;
            }
        }

        public static int ConstellationLength
        {
            get
            {
                return MAXCONSTELLATION;
            }
        }

        public static int ChallengeLength
        {
            get
            {
                return MAXCHALLENGE;
            }
        }

        /// <summary>
        /// Resets every scalar field and clears each of the six tables, giving a fresh game state.
        /// </summary>
        public override void Initialize()
        {
            Debug.Log("FileSystem.Initialize");

            var gameData = LocalFileSystem<FileSystem, GameData>.FileData;

            // GameData Initialize
            gameData.ProgressedStage = 1;
            // Starting at stage 1 keeps both ad gates closed, because the banner needs stage 6 and
            // the interstitial needs stage 7.
            gameData.CurrentStage = 1;
            gameData.CurrentCostume = 0;
            gameData.Coin = 0;
            gameData.Star = 0;
            gameData.DeathCount = 0;
            gameData.NoAds = false;
            gameData.BonusCoin = false;
            gameData.BonusReward = false;
            gameData.FirstClear = false;
            gameData.TutorialGacha = false;
            gameData.TutorialPresent = false;
            gameData.TutorialRewardAds = false;
            gameData.TutorialReview = false;
            gameData.TutorialFacebook = false;
            // Both timers restart at the current moment, and PresentControl.LastTime measures the
            // present countdown against PresentTimer.
            gameData.PresentTimer = System.DateTime.Now;
            gameData.QuestTimer = System.DateTime.Now;
            gameData.Challenges.Initialize();
            gameData.Ranks.Initialize();
            gameData.Quests.Initialize();
            gameData.Storys.Initialize();
            gameData.Costumes.Initialize();
            gameData.Constellations.Initialize();

            // The finger guide state is reset together with the save data.
            FingerGuideControl.Initialize();
        }

        /// <summary>
        /// Sets every field to an unlocked, late-game state: stage 52, 4000 coins, no ads, and all
        /// tutorials marked done.
        /// </summary>
        public void OpenAllContents()
        {
            Debug.Log("FileSystem.Initialize");

            var gameData = LocalFileSystem<FileSystem, GameData>.FileData;

            // GameData Initialize
            gameData.ProgressedStage = 52;
            gameData.CurrentStage = 52;
            gameData.CurrentCostume = 0;
            gameData.Coin = 4000;
            gameData.Star = 14523;
            gameData.DeathCount = 99;
            gameData.NoAds = true;
            gameData.BonusCoin = true;
            gameData.BonusReward = true;
            gameData.FirstClear = true;
            gameData.TutorialGacha = true;
            gameData.TutorialPresent = true;
            gameData.TutorialRewardAds = true;
            gameData.TutorialReview = true;
            gameData.TutorialFacebook = true;
            gameData.PresentTimer = System.DateTime.Now;
            gameData.QuestTimer = System.DateTime.Now;
            gameData.Challenges.Initialize();
            // Only challenges 0 to 2 are opened here; the other entries stay in their initialized
            // state.
            for (var i = 0; i < 3; i++)
            {
                gameData.Challenges.OpenChallenge(i);
            }

            gameData.Ranks.Initialize();
            // Gives 3 stars to each stage from 1 to ForestStageLoader.LENGTH inclusive, because
            // Ranks is keyed by stage number.
            for (var i = 1; i <= ForestStageLoader.LENGTH; i++)
            {
                gameData.Ranks.SetStar(3, i);
            }

            gameData.Ranks.Initialize();
            for (var i = 1; i <= ForestStageLoader.LENGTH; i++)
            {
                gameData.Ranks.SetStar(3, i);
            }

            gameData.Quests.Initialize();
            // Quests are also keyed by stage number, starting at 1.
            for (var i = 1; i <= ForestStageLoader.LENGTH; i++)
            {
                gameData.Quests.SetUnlock(true, i);
            }

            gameData.Storys.Initialize();
            // Story, costume and constellation entries are 0-based, so these loops cover indexes 0
            // to size minus 1.
            for (var i = 0; i < MAXSTORY; i++)
            {
                gameData.Storys.SetUnlock(true, i);
            }

            gameData.Costumes.Initialize();
            for (var i = 0; i < MAXCOSTUME; i++)
            {
                gameData.Costumes.SetUnlock(true, i);
            }

            gameData.Constellations.Initialize();
            for (var i = 0; i < MAXCONSTELLATION; i++)
            {
                gameData.Constellations.SetUnlock(true, i);
            }

            // Marks each listed guide button as already seen by storing 1 under its PlayerPrefs
            // key.
            PlayerPrefs.SetInt("GuideUseCostumeButton", 1);
            PlayerPrefs.SetInt("GuideLobbyCostumeButton", 1);
            PlayerPrefs.SetInt("GuideLobbyModeButton", 1);
            PlayerPrefs.SetInt("GuideGachaButton", 1);
            PlayerPrefs.SetInt("GuideHalloweenButton", 1);
            PlayerPrefs.SetInt("GuideRewardAdsButton", 1);
            PlayerPrefs.SetInt("GuidePresentButton", 1);
        }

        /// <summary>
        /// Builds a newline-separated dump of the scalar fields. The tables are shown as the raw
        /// strings stored under their PlayerPrefs keys, so they reflect what is stored rather than
        /// what is in memory.
        /// </summary>
        public override string Print()
        {
            Debug.Log(">> FileSystem.Print");

            var gameData = LocalFileSystem<FileSystem, GameData>.FileData;

            string result = string.Empty;
            result += "gameData.ProgressedStage : " + gameData.ProgressedStage + "\n";
            result += "gameData.CurrentStage : " + gameData.CurrentStage + "\n";
            result += "gameData.CurrentCostume : " + gameData.CurrentCostume + "\n";
            result += "gameData.Coin : " + gameData.Coin + "\n";
            result += "gameData.Star : " + gameData.Star + "\n";
            result += "gameData.DeathCount : " + gameData.DeathCount + "\n";
            result += "gameData.NoAds : " + gameData.NoAds + "\n";
            result += "gameData.BonusCoin : " + gameData.BonusCoin + "\n";
            result += "gameData.BonusReward : " + gameData.BonusReward + "\n";
            result += "gameData.FirstClear : " + gameData.FirstClear + "\n";
            result += "gameData.TutorialGacha : " + gameData.TutorialGacha + "\n";
            result += "gameData.TutorialPresent : " + gameData.TutorialPresent + "\n";
            result += "gameData.TutorialRewardAds : " + gameData.TutorialRewardAds + "\n";
            result += "gameData.TutorialReview : " + gameData.TutorialReview + "\n";
            result += "gameData.TutorialFacebook : " + gameData.TutorialFacebook + "\n";
            result += "gameData.PresentTimer : " + gameData.PresentTimer.ToString() + "\n";
            result += "gameData.QuestTimer : " + gameData.QuestTimer.ToString() + "\n";
            result += "gameData.Challenge : " + PlayerPrefs.GetString("GameData.Challenge") + "\n";
            result += "gameData.Rank : " + PlayerPrefs.GetString("GameData.Rank") + "\n";
            result += "gameData.Quest : " + PlayerPrefs.GetString("GameData.Quest") + "\n";
            result += "gameData.Story : " + PlayerPrefs.GetString("GameData.Story") + "\n";
            result += "gameData.Costume : " + PlayerPrefs.GetString("GameData.Costume") + "\n";
            result += "gameData.Constellation : " + PlayerPrefs.GetString("GameData.Constellation") + "\n";

            return result;
        }

        protected override void Awake()
        {
            // The base Awake runs first. Then each table is filled from storage by its own Load
            // call, which none of the other methods here do.
            base.Awake();

            var gameData = LocalFileSystem<FileSystem, GameData>.FileData;
            gameData.Challenges.Load();
            gameData.Ranks.Load();
            gameData.Quests.Load();
            gameData.Storys.Load();
            gameData.Costumes.Load();
            gameData.Constellations.Load();
        }

        /// <summary>
        /// Get the game save data bundle from local file system.
        /// </summary>
        /// <returns>Google file storage save data structure.</returns>
        public GoogleSaveDataBundle GetGoogleSaveDataBundle()
        {
            Debug.Log("=====>GoogleSaveDataBundle.GetGoogleSaveDataBundle");

            // Exports the current FileData into a new bundle. PlayCount comes from the file system
            // instance, not from GameData.
            GoogleSaveDataBundle googleSaveDataBundle = new GoogleSaveDataBundle();

            GameData gameData = LocalFileSystem<FileSystem, GameData>.FileData;

            googleSaveDataBundle.PlayCount = LocalFileSystem<FileSystem, GameData>.Instance.PlayCount;

            googleSaveDataBundle.ProgressedStage = gameData.ProgressedStage;
            googleSaveDataBundle.CurrentStage = gameData.CurrentStage;
            googleSaveDataBundle.CurrentCostume = gameData.CurrentCostume;
            googleSaveDataBundle.Coin = gameData.Coin;
            googleSaveDataBundle.Star = gameData.Star;
            googleSaveDataBundle.DeathCount = gameData.DeathCount;
            googleSaveDataBundle.NoAds = gameData.NoAds;
            googleSaveDataBundle.BonusCoin = gameData.BonusCoin;
            googleSaveDataBundle.BonusReward = gameData.BonusReward;
            googleSaveDataBundle.FirstClear = gameData.FirstClear;
            googleSaveDataBundle.TutorialGacha = gameData.TutorialGacha;
            googleSaveDataBundle.TutorialPresent = gameData.TutorialPresent;
            googleSaveDataBundle.TutorialRewardAds = gameData.TutorialRewardAds;
            googleSaveDataBundle.TutorialReview = gameData.TutorialReview;
            googleSaveDataBundle.TutorialFacebook = gameData.TutorialFacebook;
            googleSaveDataBundle.PresentTimer = gameData.PresentTimer;
            googleSaveDataBundle.QuestTimer = gameData.QuestTimer;

            // Array lengths come from the constants and ForestStageLoader.LENGTH, so the export
            // always has a fixed shape, for example 20 challenge records and 200 costume flags.
            googleSaveDataBundle.ChallengeRecords = new int[MAXCHALLENGE];
            googleSaveDataBundle.RankStars = new int[ForestStageLoader.LENGTH];
            googleSaveDataBundle.QuestUnlocks = new bool[ForestStageLoader.LENGTH];
            googleSaveDataBundle.StoryUnlocks = new bool[MAXSTORY];
            googleSaveDataBundle.CostumeUnlocks = new bool[MAXCOSTUME];
            googleSaveDataBundle.ConstellationUnlocks = new bool[MAXCONSTELLATION];

            for (int i = 0; i < googleSaveDataBundle.ChallengeRecords.Length; i++)
            {
                googleSaveDataBundle.ChallengeRecords[i] = gameData.Challenges.GetRecord(i);
            }

            // Slot i holds stage i + 1: RankStars[0] is stage 1's stars.
            for (int i = 0; i < googleSaveDataBundle.RankStars.Length; i++)
            {
                googleSaveDataBundle.RankStars[i] = gameData.Ranks.GetStar(i + 1);
            }

            for (int i = 0; i < googleSaveDataBundle.QuestUnlocks.Length; i++)
            {
                googleSaveDataBundle.QuestUnlocks[i] = gameData.Quests.GetUnlock(i + 1);
            }

            // These three tables are copied index for index, starting at 0.
            for (int i = 0; i < googleSaveDataBundle.StoryUnlocks.Length; i++)
            {
                googleSaveDataBundle.StoryUnlocks[i] = gameData.Storys.GetUnlock(i);
            }

            for (int i = 0; i < googleSaveDataBundle.CostumeUnlocks.Length; i++)
            {
                googleSaveDataBundle.CostumeUnlocks[i] = gameData.Costumes.GetUnlock(i);
            }

            for (int i = 0; i < googleSaveDataBundle.ConstellationUnlocks.Length; i++)
            {
                googleSaveDataBundle.ConstellationUnlocks[i] = gameData.Constellations.GetUnlock(i);
            }

            return googleSaveDataBundle;
        }

        /// <summary>
        /// Set the game save data bundle from local file system.
        /// </summary>
        /// <param name="bundle">Google file storage save data structure.</param>
        public void SetGoogleSaveDataBundle(GoogleSaveDataBundle bundle)
        {
            // Imports a bundle into FileData, overwriting scalars first and then rebuilding each
            // table.
            GameData gameData = LocalFileSystem<FileSystem, GameData>.FileData;

            // PlayCount is written back to the file system instance, mirroring where the export
            // reads it.
            LocalFileSystem<FileSystem, GameData>.Instance.PlayCount = bundle.PlayCount;

            gameData.ProgressedStage = bundle.ProgressedStage;
            gameData.CurrentStage = bundle.CurrentStage;
            gameData.CurrentCostume = bundle.CurrentCostume;
            gameData.Coin = bundle.Coin;
            gameData.Star = bundle.Star;
            gameData.DeathCount = bundle.DeathCount;
            gameData.NoAds = bundle.NoAds;
            gameData.BonusCoin = bundle.BonusCoin;
            gameData.BonusReward = bundle.BonusReward;
            gameData.FirstClear = bundle.FirstClear;
            gameData.TutorialGacha = bundle.TutorialGacha;
            gameData.TutorialPresent = bundle.TutorialPresent;
            gameData.TutorialRewardAds = bundle.TutorialRewardAds;
            gameData.TutorialReview = bundle.TutorialReview;
            gameData.TutorialFacebook = bundle.TutorialFacebook;
            gameData.PresentTimer = bundle.PresentTimer;
            gameData.QuestTimer = bundle.QuestTimer;

            // Each table is cleared before it is refilled. Loops run over the bundle's own array
            // lengths, so entries the bundle lacks stay at their cleared values. For example, a
            // 150-entry costume array leaves costumes 150 to 199 at their defaults.
            gameData.Challenges.Initialize();
            for (int i = 0; i < bundle.ChallengeRecords.Length; i++)
            {
                gameData.Challenges.SetRecord(bundle.ChallengeRecords[i], i);
            }

            gameData.Ranks.Initialize();
            for (int i = 0; i < bundle.RankStars.Length; i++)
            {
                // Bundle slot i is written to stage i + 1, undoing the shift made in
                // GetGoogleSaveDataBundle.
                gameData.Ranks.SetStar(bundle.RankStars[i], i + 1);
            }

            gameData.Quests.Initialize();
            for (int i = 0; i < bundle.QuestUnlocks.Length; i++)
            {
                gameData.Quests.SetUnlock(bundle.QuestUnlocks[i], i + 1);
            }

            gameData.Storys.Initialize();
            for (int i = 0; i < bundle.StoryUnlocks.Length; i++)
            {
                gameData.Storys.SetUnlock(bundle.StoryUnlocks[i], i);
            }

            gameData.Costumes.Initialize();
            for (int i = 0; i < bundle.CostumeUnlocks.Length; i++)
            {
                gameData.Costumes.SetUnlock(bundle.CostumeUnlocks[i], i);
            }

            gameData.Constellations.Initialize();
            for (int i = 0; i < bundle.ConstellationUnlocks.Length; i++)
            {
                gameData.Constellations.SetUnlock(bundle.ConstellationUnlocks[i], i);
            }
        }
    }
}
