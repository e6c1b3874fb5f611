/*
 * Holds the player's saved progress in the serializable PlayData struct and exposes it through
 * PlayDatabase. Each setter there copies the struct, changes one field, assigns the copy back and
 * calls Serialize. PlayData is converted to and from bytes with BinaryFormatter; reading goes
 * through SaveDataBinder and returns null on empty input or on any exception. Awake reads saved
 * data only when PlayerPrefs holds a nonzero play count, then forces tutorial flags on past fixed
 * stages. Start copies this data once into LocalFileSystem's GameData and marks the move as done,
 * and in any other case deactivates the object.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using SoldeTro;

namespace RunawayDuffy
{
    /// <summary>
    /// BinaryFormatter accepts only types marked Serializable, so removing this attribute makes
    /// ToByteArray throw SerializationException.
    /// </summary>
    [Serializable]
    public struct PlayData
    {
        public int ProgressedStage;
        public int CurrentStage;
        public int CurrentCostume;
        public int Coin;
        public int Star;
        public int ResetCount;
        public int DeathCount;
        public int InfinityModeRecord;

        public bool NoAds;
        public bool BonusCoin;
        public bool BonusReward;
        public bool FirstClear;

        public bool TutorialGacha;
        public bool TutorialPresent;
        public bool TutorialRewardAds;
        public bool TutorialReview;
        public bool TutorialFacebook;
        public bool TutorialBirdForest;

        public DateTime PopUpAdTimer;
        public DateTime PresentTimer;
        public DateTime RewardedAdTimer;
        public DateTime QuestTimer;

        /// <summary>
        /// These are reference fields, so assigning a PlayData value copies the array references
        /// and not their elements.
        /// </summary>
        public int[] Ranks;
        public bool[] QuestUnlocks;
        public bool[] StoryUnlocks;
        public bool[] CostumeUnlocks;
        public bool[] ConstellationUnLocks;

        /// <summary>
        /// Returns the scalar fields and timers as "name : value" lines; the arrays are not
        /// included.
        /// </summary>
        public string ToText()
        {
            string text = string.Empty;
            text += "ProgressedStage : " + ProgressedStage + "\n";
            text += "CurrentStage : " + CurrentStage + "\n";
            text += "CurrentCostume : " + CurrentCostume + "\n";
            text += "Coin : " + Coin + "\n";
            text += "Star : " + Star + "\n";
            text += "ResetCount : " + ResetCount + "\n";
            text += "DeathCount : " + DeathCount + "\n";
            text += "InfinityModeRecord : " + InfinityModeRecord + "\n";
            text += "NoAds : " + NoAds + "\n";
            text += "BonusCoin : " + BonusCoin + "\n";
            text += "BonusReward : " + BonusReward + "\n";
            text += "FirstClear : " + FirstClear + "\n";

            text += "TutorialGacha : " + TutorialGacha + "\n";
            text += "TutorialPresent : " + TutorialPresent + "\n";
            text += "TutorialRewardAds : " + TutorialRewardAds + "\n";
            text += "TutorialReview : " + TutorialReview + "\n";
            text += "TutorialFacebook : " + TutorialFacebook + "\n";
            text += "TutorialBirdForest : " + TutorialBirdForest + "\n";

            text += "PopUpAdTimer : " + PopUpAdTimer.ToString() + "\n";
            text += "PresentTimer : " + PresentTimer.ToString() + "\n";
            text += "RewardedAdTimer : " + RewardedAdTimer.ToString() + "\n";
            text += "QuestTimer : " + QuestTimer.ToString() + "\n";

            return text;
        }


        /// <summary>
        /// 저장된 별 갯수를 반환한다.
        /// </summary>
        public int GetTotalStar()
        {
            // Sums every entry of Ranks, so Ranks {3, 2, 0} gives 5 and an empty array gives 0.
            // The result is separate from the stored Star field.
            int star = 0;
            for (int i = 0; i < Ranks.Length; i++)
            {
                star += Ranks[i];
            }

            return star;
        }

        #region Static 함수
        /// <summary>
        /// PlayData를 바이너리로 변환합니다.
        /// </summary>
        public static byte[] ToByteArray(PlayData data)
        {
            // The struct is boxed and written into a MemoryStream, and ToArray takes the bytes
            // before the using block disposes the stream.
            BinaryFormatter formatter = new BinaryFormatter();
            using (var stream = new MemoryStream())
            {
                //Serialize
                formatter.Serialize(stream, data);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// 바이너리 배열을 통해 PlayData를 만듭니다.
        /// </summary>
        public static PlayData? FromByteArray(byte[] array)
        {
            // Returns early so that an empty buffer never reaches Deserialize.
            if (array == null || array.Length == 0)
            {
                Debug.LogWarning("Serialization of zero sized array!");
                return null;
            }

            using (var stream = new MemoryStream(array))
            {
                // Any failure, including a type refused by the binder or truncated bytes, is
                // logged and ends in the null return below.
                try
                {
                    BinaryFormatter formatter = new BinaryFormatter();
                    formatter.Binder = new SaveDataBinder<PlayData>();  // PlayData 와 그 필드의 타입만 허용
                    // Deserialize returns object, so the cast unboxes it, and an object of another
                    // type would throw InvalidCastException inside the try.
                    return (PlayData)formatter.Deserialize(stream);
                }
                catch (Exception exc)
                {
                    Debug.Log("Error when reading stream: " + exc.Message);
                }
            }

            // Reached only after the catch block has logged an exception.
            return null;
        }
        #endregion
    }

    /// <summary>
    /// The PlayData property, Serialize, Deserialize and Instance used below are not declared here
    /// and come through the generic base class.
    /// </summary>
    public class PlayDatabase : PlayDatabase<PlayDatabase, PlayData>
    {
        /// <summary>
        /// StoryLength and CostumeLength report these constants; the arrays in PlayData are not
        /// sized from them in this class.
        /// </summary>
        const int MAXSTORY = 7;
        const int MAXCOSTUME = 200;
        const int MAXCONSTELLATION = 12;

        /// <summary>
        /// Kept outside PlayData and stored only in PlayerPrefs, under the key that Start later
        /// reads to unlock the opening story.
        /// </summary>
        int tutorialMovie;
        public int TutorialMovie
        {
            get
            {
                return tutorialMovie;
            }

            set
            {
                tutorialMovie = value;
                // Every assignment writes the key again, including the one in Awake that only
                // reloads the saved value.
                PlayerPrefs.SetInt("PLAYDATA_TUTORIALMOVIE", tutorialMovie);
            }
        }

        #region Get/Set 연산자
        public int StoryLength { get { return MAXSTORY; } }

        public int CostumeLength { get { return MAXCOSTUME; } }

        /// <summary>
        /// Recomputed from Ranks on each read, so it can differ from Star.
        /// </summary>
        public int TotalStar { get { return PlayData.GetTotalStar(); } }

        public int ProgressedStage
        {
            get
            {
                return PlayData.ProgressedStage;
            }

            set
            {
                // PlayData yields a struct value, so setting a field on it directly would change
                // only a temporary. The value is therefore copied, changed and assigned back
                // before Serialize saves it.
                PlayData tempPlayData = PlayData;
                tempPlayData.ProgressedStage = value;
                PlayData = tempPlayData;
                // Each setter saves right away, so setting several properties in a row serializes
                // once for each one.
                Serialize();
            }
        }

        public int CurrentStage
        {
            get
            {
                return PlayData.CurrentStage;
            }

            set
            {
                PlayData tempPlayData = PlayData;
                tempPlayData.CurrentStage = value;
                PlayData = tempPlayData;
                Serialize();
            }
        }

        public int CurrentCostume
        {
            get
            {
                return PlayData.CurrentCostume;
            }

            set
            {
                PlayData tempPlayData = PlayData;
                tempPlayData.CurrentCostume = value;
                PlayData = tempPlayData;
                Serialize();
            }
        }

        public int Coin
        {
            get
            {
                return PlayData.Coin;
            }

            set
            {
                // The value is stored as given, with no check against negative amounts.
                PlayData tempPlayData = PlayData;
                tempPlayData.Coin = value;
                PlayData = tempPlayData;
                Serialize();
            }
        }

        public int Star
        {
            get
            {
                return PlayData.Star;
            }

            set
            {
                // Star is a stored counter and is not updated from Ranks here.
                PlayData tempPlayData = PlayData;
                tempPlayData.Star = value;
                PlayData = tempPlayData;
                Serialize();
            }
        }

        public int ResetCount
        {
            get
            {
                return PlayData.ResetCount;
            }

            set
            {
                PlayData tempPlayData = PlayData;
                tempPlayData.ResetCount = value;
                PlayData = tempPlayData;
                Serialize();
            }
        }

        public int DeathCount
        {
            get
            {
                return PlayData.DeathCount;
            }

            set
            {
                PlayData tempPlayData = PlayData;
                tempPlayData.DeathCount = value;
                PlayData = tempPlayData;
                Serialize();
            }
        }

        public int InfinityModeRecord
        {
            get
            {
                return PlayData.InfinityModeRecord;
            }

            set
            {
                PlayData tempPlayData = PlayData;
                tempPlayData.InfinityModeRecord = value;
                PlayData = tempPlayData;
                Serialize();
            }
        }

        public bool NoAds
        {
            get
            {
                return PlayData.NoAds;
            }

            set
            {
                PlayData tempPlayData = PlayData;
                tempPlayData.NoAds = value;
                PlayData = tempPlayData;
                Serialize();
            }
        }

        public bool BonusCoin
        {
            get
            {
                return PlayData.BonusCoin;
            }

            set
            {
                PlayData tempPlayData = PlayData;
                tempPlayData.BonusCoin = value;
                PlayData = tempPlayData;
                Serialize();
            }
        }

        public bool BonusReward
        {
            get
            {
                return PlayData.BonusReward;
            }

            set
            {
                PlayData tempPlayData = PlayData;
                tempPlayData.BonusReward = value;
                PlayData = tempPlayData;
                Serialize();
            }
        }

        public bool FirstClear
        {
            get
            {
                return PlayData.FirstClear;
            }

            set
            {
                PlayData tempPlayData = PlayData;
                tempPlayData.FirstClear = value;
                PlayData = tempPlayData;
                Serialize();
            }
        }

        public bool TutorialGacha
        {
            get
            {
                return PlayData.TutorialGacha;
            }

            set
            {
                // Awake turns this on when ProgressedStage is 5 or more, and Start copies it once
                // into the file data.
                PlayData tempPlayData = PlayData;
                tempPlayData.TutorialGacha = value;
                PlayData = tempPlayData;
                Serialize();
            }
        }

        public bool TutorialPresent
        {
            get
            {
                return PlayData.TutorialPresent;
            }

            set
            {
                PlayData tempPlayData = PlayData;
                tempPlayData.TutorialPresent = value;
                PlayData = tempPlayData;
                Serialize();
            }
        }

        public bool TutorialRewardAds
        {
            get
            {
                return PlayData.TutorialRewardAds;
            }

            set
            {
                PlayData tempPlayData = PlayData;
                tempPlayData.TutorialRewardAds = value;
                PlayData = tempPlayData;
                Serialize();
            }
        }

        public bool TutorialReview
        {
            get
            {
                return PlayData.TutorialReview;
            }

            set
            {
                PlayData tempPlayData = PlayData;
                tempPlayData.TutorialReview = value;
                PlayData = tempPlayData;
                Serialize();
            }
        }

        public bool TutorialFacebook
        {
            get
            {
                return PlayData.TutorialFacebook;
            }

            set
            {
                PlayData tempPlayData = PlayData;
                tempPlayData.TutorialFacebook = value;
                PlayData = tempPlayData;
                Serialize();
            }
        }

        public bool TutorialBirdForest
        {
            get
            {
                return PlayData.TutorialBirdForest;
            }

            set
            {
                // Start does not copy this flag directly; it only uses it to open the third
                // challenge.
                PlayData tempPlayData = PlayData;
                tempPlayData.TutorialBirdForest = value;
                PlayData = tempPlayData;
                Serialize();
            }
        }
        #endregion

        #region 초기화
        public override void InitializePlayData()
        {
            // Only logs and resets FingerGuideControl; the PlayData fields are left unchanged.
            Debug.Log(">> PlayDatabase.InitializePlayData()");

            // FingerGuideControl을 초기화합니다.
            FingerGuideControl.Initialize();
        }

        /// <summary>
        /// Produces the same lines as PrintSystemLog but sends them to the console instead of
        /// returning them; the arrays are not included.
        /// </summary>
        public override void PrintLog()
        {
            string log = string.Empty;
            log += "playData.ProgressedStage : " + PlayData.ProgressedStage + "\n";
            log += "playData.CurrentStage : " + PlayData.CurrentStage + "\n";
            log += "playData.CurrentCostume : " + PlayData.CurrentCostume + "\n";
            log += "playData.Coin : " + PlayData.Coin + "\n";
            log += "playData.Star : " + PlayData.Star + "\n";
            log += "playData.ResetCount : " + PlayData.ResetCount + "\n";
            log += "playData.DeathCount : " + PlayData.DeathCount + "\n";
            log += "playData.InfinityModeRecord : " + PlayData.InfinityModeRecord + "\n";
            log += "playData.NoAds : " + PlayData.NoAds + "\n";
            log += "playData.BonusCoin : " + PlayData.BonusCoin + "\n";
            log += "playData.BonusReward : " + PlayData.BonusReward + "\n";
            log += "playData.FirstClear : " + PlayData.FirstClear + "\n";

            log += "playData.TutorialGacha : " + PlayData.TutorialGacha + "\n";
            log += "playData.TutorialPresent : " + PlayData.TutorialPresent + "\n";
            log += "playData.TutorialRewardAds : " + PlayData.TutorialRewardAds + "\n";
            log += "playData.TutorialReview : " + PlayData.TutorialReview + "\n";
            log += "playData.TutorialFacebook : " + PlayData.TutorialFacebook + "\n";
            log += "playData.TutorialBirdForest : " + PlayData.TutorialBirdForest + "\n";

            log += "PlayData.PopUpAdTimer : " + PlayData.PopUpAdTimer.ToString() + "\n";
            log += "PlayData.PresentTimer : " + PlayData.PresentTimer.ToString() + "\n";
            log += "PlayData.RewardedAdTimer : " + PlayData.RewardedAdTimer.ToString() + "\n";
            log += "PlayData.QuestTimer : " + PlayData.QuestTimer.ToString() + "\n";

            Debug.Log(log);
        }

        /// <summary>
        /// Returns the same text that PrintLog logs, so callers can show or store it.
        /// </summary>
        public string PrintSystemLog()
        {
            string log = string.Empty;
            log += "playData.ProgressedStage : " + PlayData.ProgressedStage + "\n";
            log += "playData.CurrentStage : " + PlayData.CurrentStage + "\n";
            log += "playData.CurrentCostume : " + PlayData.CurrentCostume + "\n";
            log += "playData.Coin : " + PlayData.Coin + "\n";
            log += "playData.Star : " + PlayData.Star + "\n";
            log += "playData.ResetCount : " + PlayData.ResetCount + "\n";
            log += "playData.DeathCount : " + PlayData.DeathCount + "\n";
            log += "playData.InfinityModeRecord : " + PlayData.InfinityModeRecord + "\n";
            log += "playData.NoAds : " + PlayData.NoAds + "\n";
            log += "playData.BonusCoin : " + PlayData.BonusCoin + "\n";
            log += "playData.BonusReward : " + PlayData.BonusReward + "\n";
            log += "playData.FirstClear : " + PlayData.FirstClear + "\n";

            log += "playData.TutorialGacha : " + PlayData.TutorialGacha + "\n";
            log += "playData.TutorialPresent : " + PlayData.TutorialPresent + "\n";
            log += "playData.TutorialRewardAds : " + PlayData.TutorialRewardAds + "\n";
            log += "playData.TutorialReview : " + PlayData.TutorialReview + "\n";
            log += "playData.TutorialFacebook : " + PlayData.TutorialFacebook + "\n";
            log += "playData.TutorialBirdForest : " + PlayData.TutorialBirdForest + "\n";

            log += "PlayData.PopUpAdTimer : " + PlayData.PopUpAdTimer.ToString() + "\n";
            log += "PlayData.PresentTimer : " + PlayData.PresentTimer.ToString() + "\n";
            log += "PlayData.RewardedAdTimer : " + PlayData.RewardedAdTimer.ToString() + "\n";
            log += "PlayData.QuestTimer : " + PlayData.QuestTimer.ToString() + "\n";

            return log;
        }

        public TimeSpan GetTimeSpanPopUpAdTimer()
        {
            // Elapsed time since the stored stamp, measured on the local clock. A timer never set
            // stays at DateTime.MinValue and yields a very large span, and a clock moved backwards
            // gives a negative span.
            return DateTime.Now - PlayData.PopUpAdTimer;
        }
        public void SetTimeSpanPopUpAdTimer()
        {
            PlayData tempPlayData = PlayData;
            // The stamp uses local time, so every Get method must also subtract from DateTime.Now
            // and not from UtcNow.
            tempPlayData.PopUpAdTimer = DateTime.Now;
            PlayData = tempPlayData;
            Serialize();
        }

        public TimeSpan GetTimeSpanPresentTimer()
        {
            return DateTime.Now - PlayData.PresentTimer;
        }
        public void SetTimeSpanPresentTimer()
        {
            PlayData tempPlayData = PlayData;
            tempPlayData.PresentTimer = DateTime.Now;
            PlayData = tempPlayData;
            Serialize();
        }

        public TimeSpan GetTimeSpanRewardedAdTimer()
        {
            return DateTime.Now - PlayData.RewardedAdTimer;
        }
        public void SetTimeSpanRewardedAdTimer()
        {
            PlayData tempPlayData = PlayData;
            tempPlayData.RewardedAdTimer = DateTime.Now;
            PlayData = tempPlayData;
            Serialize();
        }

        public TimeSpan GetTimeSpanQuestTimer()
        {
            return DateTime.Now - PlayData.QuestTimer;
        }
        public void SetTimeSpanQuestTimer()
        {
            PlayData tempPlayData = PlayData;
            tempPlayData.QuestTimer = DateTime.Now;
            PlayData = tempPlayData;
            Serialize();
        }
        
        public int GetRank(int stage)
        {
            // Stage numbers start at 1: stage 1 reads Ranks[0].
            return PlayData.Ranks[stage - 1];
        }

        public void SetRank(int rank, int stage)
        {
            PlayData tempPlayData = PlayData;
            // The element is written, the struct is assigned back and then saved, using the same
            // 1-based stage index as GetRank.
            tempPlayData.Ranks[stage - 1] = rank;
            PlayData = tempPlayData;
            Serialize();
        }

        public bool GetQuestUnlock(int stage)
        {
            return PlayData.QuestUnlocks[stage - 1];
        }

        public void SetQuestUnlock(bool unlock, int stage)
        {
            PlayData tempPlayData = PlayData;
            // Stage 1 maps to QuestUnlocks[0], as in GetQuestUnlock.
            tempPlayData.QuestUnlocks[stage - 1] = unlock;
            PlayData = tempPlayData;
            Serialize();
        }

        /// <summary>
        /// 모든 퀘스트를 해금합니다.
        /// </summary>
        public void ClearAllQuests()
        {
            PlayData tempPlayData = PlayData;

            // The loop runs ForestStageLoader.LENGTH times, so QuestUnlocks needs at least that
            // many elements or the indexer throws IndexOutOfRangeException.
            for (int i = 0; i < ForestStageLoader.LENGTH; ++i)
            {
                tempPlayData.QuestUnlocks[i] = true;
            }

            PlayData = tempPlayData;
            Serialize();
        }

        public bool GetStoryUnlock(int story)
        {
            // Logs the array index, which is one less than the story number given.
            Debug.Log(" Get story : " + (story - 1));
            return PlayData.StoryUnlocks[story - 1];
        }

        public void SetStoryUnlock(bool unlock, int story)
        {
            Debug.Log("!! SetStoryUnlock " + unlock + "/" + (story - 1));
            PlayData tempPlayData = PlayData;
            tempPlayData.StoryUnlocks[story - 1] = unlock;
            PlayData = tempPlayData;
            Serialize();
        }

        public bool GetCostumeUnlock(int costumeID)
        {
            // Costume IDs are used as array indexes directly, starting at 0, unlike stages and
            // stories.
            return PlayData.CostumeUnlocks[costumeID];
        }

        public void SetCostumeUnlock(bool unlock, int costumeID)
        {
            PlayData tempPlayData = PlayData;
            tempPlayData.CostumeUnlocks[costumeID] = unlock;
            PlayData = tempPlayData;
            Serialize();
        }

        public bool GetConstellationUnLock(int stage)
        {
            // Stage 1 maps to ConstellationUnLocks[0].
            return PlayData.ConstellationUnLocks[stage - 1];
        }

        public void SetConstellationUnLocks(bool unlock, int stage)
        {
            PlayData tempPlayData = PlayData;
            tempPlayData.ConstellationUnLocks[stage - 1] = unlock;
            PlayData = tempPlayData;
            Serialize();
        }
        #endregion

        void Awake()
        {
            // A missing or zero play count means nothing was saved before, so Deserialize is
            // skipped and every field keeps its default.
            if (PlayerPrefs.GetInt("APP_DATA_PLAY_COUNT", 0) == 0)
                return;

            // This must run before the checks below, which read ProgressedStage.
            Deserialize();
            // Restores the saved movie flag through the setter, which writes the same value back
            // to PlayerPrefs.
            TutorialMovie = PlayerPrefs.GetInt("PLAYDATA_TUTORIALMOVIE", 0);

            // The thresholds add up: ProgressedStage 6 sets TutorialMovie to 1 and turns on
            // TutorialGacha and TutorialPresent, but not TutorialRewardAds or TutorialBirdForest.
            // Each flag set here also serializes.
            if (PlayDatabase.Instance.ProgressedStage >= 2)
            {
                TutorialMovie = 1;
            }

            if (PlayDatabase.Instance.ProgressedStage >= 5)
            {
                TutorialGacha = true;
            }

            if (PlayDatabase.Instance.ProgressedStage >= 6)
            {
                TutorialPresent = true;
            }

            if (PlayDatabase.Instance.ProgressedStage >= 7)
            {
                TutorialRewardAds = true;
            }

            if (PlayDatabase.Instance.ProgressedStage >= 19)
            {
                TutorialBirdForest = true;
            }
        }

        void Start()
        {
            // Migrates only when no earlier move has been recorded and an older play count exists;
            // a fresh install or an already migrated one takes the else branch.
            if (PlayerPrefs.GetInt("MOVE_PLAYFILE_SYSTEM_DONE", 0) != 1 && PlayerPrefs.GetInt("APP_DATA_PLAY_COUNT", 0) != 0)
            {
                // 최초 1회만 동작
                LocalFileSystem<FileSystem, GameData>.Instance.Initialize();

                // 하위 버전의 PlayData Key를 읽어옵니다.
                LocalFileSystem<FileSystem, GameData>.Instance.Language = PlayerPrefs.GetInt("APP_DATA_LANGUAGE", (int)Application.systemLanguage);
                // Copies the old play count so that the new file data starts with the same count.
                LocalFileSystem<FileSystem, GameData>.Instance.PlayCount = PlayerPrefs.GetInt("APP_DATA_PLAY_COUNT", 0);

                LocalFileSystem<FileSystem, GameData>.FileData.ProgressedStage = PlayData.ProgressedStage;
                LocalFileSystem<FileSystem, GameData>.FileData.CurrentStage = PlayData.CurrentStage;
                LocalFileSystem<FileSystem, GameData>.FileData.CurrentCostume = PlayData.CurrentCostume;
                LocalFileSystem<FileSystem, GameData>.FileData.Coin = PlayData.Coin;
                // The file data gets the sum of Ranks and not the stored Star counter.
                LocalFileSystem<FileSystem, GameData>.FileData.Star = PlayData.GetTotalStar();
                LocalFileSystem<FileSystem, GameData>.FileData.DeathCount = PlayData.DeathCount;
                LocalFileSystem<FileSystem, GameData>.FileData.NoAds = PlayData.NoAds;
                LocalFileSystem<FileSystem, GameData>.FileData.BonusCoin = PlayData.BonusCoin;
                LocalFileSystem<FileSystem, GameData>.FileData.BonusReward = PlayData.BonusReward;
                LocalFileSystem<FileSystem, GameData>.FileData.FirstClear = PlayData.FirstClear;

                LocalFileSystem<FileSystem, GameData>.FileData.TutorialGacha = PlayData.TutorialGacha;
                LocalFileSystem<FileSystem, GameData>.FileData.TutorialPresent = PlayData.TutorialPresent;
                LocalFileSystem<FileSystem, GameData>.FileData.TutorialRewardAds = PlayData.TutorialRewardAds;
                LocalFileSystem<FileSystem, GameData>.FileData.TutorialReview = PlayData.TutorialReview;
                LocalFileSystem<FileSystem, GameData>.FileData.TutorialFacebook = PlayData.TutorialFacebook;

                // Only these two timers are carried over; the ad timers are not copied.
                LocalFileSystem<FileSystem, GameData>.FileData.PresentTimer = PlayData.PresentTimer;
                LocalFileSystem<FileSystem, GameData>.FileData.QuestTimer = PlayData.QuestTimer;

                // 보상 버튼 오류 예외 처리
                if (LocalFileSystem<FileSystem, GameData>.FileData.ProgressedStage > 4)
                {
                    // A stage above 4, that is 5 or more, forces the reward-ads tutorial on in the
                    // new data whatever the old flag held.
                    LocalFileSystem<FileSystem, GameData>.FileData.TutorialRewardAds = true;
                }

                // 챌린지 해금 처리
                if (LocalFileSystem<FileSystem, GameData>.FileData.ProgressedStage >= 8)
                {
                    // Challenges open by stage: ProgressedStage 20 opens challenges 0 and 1, and
                    // challenge 2 opens only at 24 or when TutorialBirdForest is set.
                    LocalFileSystem<FileSystem, GameData>.FileData.Challenges.OpenChallenge(0);
                }

                if (LocalFileSystem<FileSystem, GameData>.FileData.ProgressedStage >= 16)
                {
                    LocalFileSystem<FileSystem, GameData>.FileData.Challenges.OpenChallenge(1);
                }

                if (LocalFileSystem<FileSystem, GameData>.FileData.ProgressedStage >= 24 || PlayData.TutorialBirdForest)
                {
                    LocalFileSystem<FileSystem, GameData>.FileData.Challenges.OpenChallenge(2);

                    // The infinity record moves only when challenge 2 was opened and the record is
                    // above 0.
                    if (PlayData.InfinityModeRecord > 0)
                    {
                        LocalFileSystem<FileSystem, GameData>.FileData.Challenges.SetRecord(PlayData.InfinityModeRecord, 2);
                    }
                }

                // 등급
                for (int i = 0; i < PlayData.Ranks.Length; ++i)
                {
                    // Array index i becomes stage i + 1, so the new ranks keep 1-based stage
                    // numbers.
                    LocalFileSystem<FileSystem, GameData>.FileData.Ranks.SetStar(PlayData.Ranks[i], i + 1);
                }

                // 퀘스트
                for (int i = 0; i < PlayData.QuestUnlocks.Length; ++i)
                {
                    LocalFileSystem<FileSystem, GameData>.FileData.Quests.SetUnlock(PlayData.QuestUnlocks[i], i + 1);
                }

                // 메인 스토리 오프닝
                LocalFileSystem<FileSystem, GameData>.FileData.Storys.SetUnlock(Convert.ToBoolean(PlayerPrefs.GetInt("PLAYDATA_TUTORIALMOVIE")), 0);
                // Story slot 0 holds the opening movie flag, taken as true for any nonzero
                // PLAYDATA_TUTORIALMOVIE. Old StoryUnlocks[i - 1] therefore goes to slot i, moving
                // every story up by one.
                for (int i = 1; i <= PlayData.StoryUnlocks.Length; ++i)
                {
                    LocalFileSystem<FileSystem, GameData>.FileData.Storys.SetUnlock(PlayData.StoryUnlocks[i - 1], i);
                }

                // 코스튬
                for (int i = 0; i < PlayData.CostumeUnlocks.Length; ++i)
                {
                    // Costume indexes carry over unchanged, starting at 0.
                    LocalFileSystem<FileSystem, GameData>.FileData.Costumes.SetUnlock(PlayData.CostumeUnlocks[i], i);
                }

                // 별자리
                for (int i = 0; i < PlayData.ConstellationUnLocks.Length; ++i)
                {
                    // The raw array index is passed, so stage 1's constellation goes to index 0.
                    LocalFileSystem<FileSystem, GameData>.FileData.Constellations.SetUnlock(PlayData.ConstellationUnLocks[i], i);
                }

                // 플레이 파일이 이관되었음을 알려줍니다.
                PlayerPrefs.SetInt("MOVE_PLAYFILE_SYSTEM_DONE", 1);
            }
            else
            {
                // 플레이 파일이 이관되었다는 문구가 있을 경우에는 구버전 PlayData Prefs을 관리하지 않아도 됩니다.
                gameObject.SetActive(false);
            }
        }
    }
}
