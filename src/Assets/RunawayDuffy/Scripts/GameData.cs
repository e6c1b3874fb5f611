/*
 * Keeps the player's progress in Unity PlayerPrefs, with each scalar property reading or writing
 * its own "GameData.*" key on every access, so a GameData instance holds no values of its own
 * beyond the six struct properties. Each nested struct serializes one array to a single JSON
 * string under its own key. Each of their getters reloads that string first, and each setter then
 * writes it back, so PlayerPrefs stays the source of truth. Load should run before the other
 * methods so that a missing key is seeded with a default array, while Initialize overwrites
 * whatever is stored with a fresh array.
 */
using System;
using UnityEngine;

namespace RunawayDuffy
{
	public class GameData
	{
		public enum OpeningStage { Gacha = 4, Present = 5 }	// 뽑기, 선물 튜토리얼이 열리는 스테이지
		public int ProgressedStage
		{
			// The two stage counters default to 1 when the key is absent; the other int values
			// default to 0.
			get { return PlayerPrefs.GetInt( "GameData.ProgressedStage", 1 ); }
			set { PlayerPrefs.SetInt( "GameData.ProgressedStage", value ); }
		}

		public int CurrentStage
		{
			get { return PlayerPrefs.GetInt( "GameData.CurrentStage", 1 ); }
			set { PlayerPrefs.SetInt( "GameData.CurrentStage", value ); }
		}

		public int CurrentCostume
		{
			get { return PlayerPrefs.GetInt( "GameData.CurrentCostume", 0 ); }
			set { PlayerPrefs.SetInt( "GameData.CurrentCostume", value ); }
		}

		public int Coin
		{
			get { return PlayerPrefs.GetInt( "GameData.Coin", 0 ); }
			set { PlayerPrefs.SetInt( "GameData.Coin", value ); }
		}

		public int Star
		{
			get { return PlayerPrefs.GetInt( "GameData.Star", 0 ); }
			set { PlayerPrefs.SetInt( "GameData.Star", value ); }
		}

		public int DeathCount
		{
			get { return PlayerPrefs.GetInt( "GameData.DeathCount", 0 ); }
			set { PlayerPrefs.SetInt( "GameData.DeathCount", value ); }
		}

		public bool NoAds
		{
			// Booleans are stored as 0 or 1, Convert.ToBoolean reads any nonzero stored int as
			// true, and a missing key reads as false.
			get { return Convert.ToBoolean( PlayerPrefs.GetInt( "GameData.NoAds", 0 ) ); }
			set { PlayerPrefs.SetInt( "GameData.NoAds", Convert.ToInt32( value ) ); }
		}

		public bool BonusCoin
		{
			get { return Convert.ToBoolean( PlayerPrefs.GetInt( "GameData.BonusCoin", 0 ) ); }
			set { PlayerPrefs.SetInt( "GameData.BonusCoin", Convert.ToInt32( value ) ); }
		}

		public bool BonusReward
		{
			get { return Convert.ToBoolean( PlayerPrefs.GetInt( "GameData.BonusReward", 0 ) ); }
			set { PlayerPrefs.SetInt( "GameData.BonusReward", Convert.ToInt32( value ) ); }
		}

		public bool FirstClear
		{
			get { return Convert.ToBoolean( PlayerPrefs.GetInt( "GameData.FirstClear", 0 ) ); }
			set { PlayerPrefs.SetInt( "GameData.FirstClear", Convert.ToInt32( value ) ); }
		}

		/// <summary>
		/// チュートリアルガチャを開始したことのあるフラグ　初期値false
		/// </summary>
		/// <value><c>true</c> if tutorial gacha; otherwise, <c>false</c>.</value>
		public bool TutorialGacha
		{
			get { return Convert.ToBoolean( PlayerPrefs.GetInt( "GameData.TutorialGacha", 0 ) ); }
			set { PlayerPrefs.SetInt( "GameData.TutorialGacha", Convert.ToInt32( value ) ); }
		}

		public bool TutorialPresent
		{
			get { return Convert.ToBoolean( PlayerPrefs.GetInt( "GameData.TutorialPresent", 0 ) ); }
			set { PlayerPrefs.SetInt( "GameData.TutorialPresent", Convert.ToInt32( value ) ); }
		}

		public bool TutorialRewardAds
		{
			get { return Convert.ToBoolean( PlayerPrefs.GetInt( "GameData.TutorialRewardAds", 0 ) ); }
			set { PlayerPrefs.SetInt( "GameData.TutorialRewardAds", Convert.ToInt32( value ) ); }
		}

		public bool TutorialReview
		{
			get { return Convert.ToBoolean( PlayerPrefs.GetInt( "GameData.TutorialReview", 0 ) ); }
			set { PlayerPrefs.SetInt( "GameData.TutorialReview", Convert.ToInt32( value ) ); }
		}

		public bool TutorialFacebook
		{
			get { return Convert.ToBoolean( PlayerPrefs.GetInt( "GameData.TutorialFacebook", 0 ) ); }
			set { PlayerPrefs.SetInt( "GameData.TutorialFacebook", Convert.ToInt32( value ) ); }
		}

		public DateTime PresentTimer
		{
			// The timestamp is kept as DateTime.Now.ToString() text in the current culture and
			// parsed back with Convert.ToDateTime; when the key is absent the getter returns the
			// current time.
			get { return Convert.ToDateTime( PlayerPrefs.GetString( "GameData.PresentTimer", DateTime.Now.ToString() ) ); }
			set { PlayerPrefs.SetString( "GameData.PresentTimer", DateTime.Now.ToString() ); }
		}

		public TimeSpan GetTimeSpanPresentTimer()
		{
			// Elapsed time since the stored timestamp, e.g. a stamp of 10:00 read at 10:30 gives
			// 30 minutes; with no stored key the fallback is now, so the result is about zero.
			return DateTime.Now - PresentTimer;
		}

		public DateTime QuestTimer
		{
			get { return Convert.ToDateTime( PlayerPrefs.GetString( "GameData.QuestTimer", DateTime.Now.ToString() ) ); }
			set { PlayerPrefs.SetString( "GameData.QuestTimer", DateTime.Now.ToString() ); }
		}

		public TimeSpan GetTimeSpanQuestTimer()
		{
			// Same calculation as GetTimeSpanPresentTimer, against the quest timestamp.
			return DateTime.Now - QuestTimer;
		}

		/// <summary>
		/// These are auto-properties of struct type, so member calls act on a returned copy;
		/// because each method reloads from PlayerPrefs and setters save back, the stored data
		/// still changes.
		/// </summary>
		public Rank Ranks { get; set; }

		public Quest Quests { get; set; }

		public Story Storys { get; set; }

		public Costume Costumes { get; set; }

		public Constellation Constellations { get; set; }

		public Challenge Challenges { get; set; }

		/// <summary>
		/// Per-challenge records indexed from 0, stored as one JSON string under
		/// "GameData.Challenge".
		/// </summary>
		public struct Challenge
		{
			public int[] Records;

			/// <summary>
			/// Seeds an all-zero array of FileSystem.ChallengeLength when nothing is stored, then
			/// reads the stored JSON back so the fields match storage; the other structs' Load
			/// methods follow the same pattern.
			/// </summary>
			public void Load()
			{
				if( PlayerPrefs.GetString( "GameData.Challenge", string.Empty ) == string.Empty )
				{
					Records = new int[FileSystem.ChallengeLength];
					ToJson();
				}
				FromJson();
			}

			/// <summary>
			/// Sets every record to -1 and saves; OpenChallenge later sets a single entry to 0.
			/// </summary>
			public void Initialize()
			{
				Records = new int[FileSystem.ChallengeLength];
				for( int i = 0; i < FileSystem.ChallengeLength; i++ )
				{
					Records [i] = -1;
				}
				ToJson();
			}

			public void OpenChallenge( int noChallenge )
			{
				// Reloads first so the write starts from the stored array rather than this copy's
				// field, which may be stale or null; an index outside 0 to ChallengeLength-1
				// throws.
				FromJson();
				Records [noChallenge] = 0;
				ToJson();
			}

			public int GetRecord( int noChallenge )
			{
				FromJson();
				return Records [noChallenge];
			}

			public void SetRecord( int record, int noChallenge )
			{
				FromJson();
				Records [noChallenge] = record;
				ToJson();
			}

			void ToJson()
			{
				// JsonUtility writes the public Records field, giving text like
				// {"Records":[0,-1]}.
				PlayerPrefs.SetString( "GameData.Challenge", JsonUtility.ToJson( this ) );
			}

			void FromJson()
			{
				// Replaces the whole struct, including the array reference, with what was parsed
				// from the stored string.
				this = JsonUtility.FromJson<Challenge>( PlayerPrefs.GetString( "GameData.Challenge" ) );
			}
		}

		/// <summary>
		/// Star count per stage, sized by ForestStageLoader.LENGTH and addressed by 1-based stage
		/// number.
		/// </summary>
		public struct Rank
		{
			public int[] Stars;

			public void Load()
			{
				if( PlayerPrefs.GetString( "GameData.Rank", string.Empty ) == string.Empty )
				{
					Stars = new int[ForestStageLoader.LENGTH];
					ToJson();
				}
				FromJson();
			}

			public void Initialize()
			{
				Stars = new int[ForestStageLoader.LENGTH];
				ToJson();
			}

			public void SetStar( int star, int stage )
			{
				FromJson();
				// Stage numbers start at 1, so stage 1 writes Stars[0]; stage 0 or a stage above
				// LENGTH throws.
				Stars [stage - 1] = star;
				ToJson();
			}

			public int GetStar( int stage )
			{
				FromJson();
				return Stars [stage - 1];
			}

			public int GetTotalStars()
			{
				FromJson();
				// Sums the freshly loaded array, e.g. stored stars [3, 2, 0] give 5.
				int totalStars = 0;
				for( int i = 0; i < Stars.Length; i++ )
				{
					totalStars += Stars [i];
				}

				return totalStars;
			}

			void ToJson()
			{
				PlayerPrefs.SetString( "GameData.Rank", JsonUtility.ToJson( this ) );
			}

			void FromJson()
			{
				this = JsonUtility.FromJson<Rank>( PlayerPrefs.GetString( "GameData.Rank" ) );
			}
		}

		/// <summary>
		/// Unlock flag per stage, also addressed by 1-based stage number, stored under
		/// "GameData.Quest".
		/// </summary>
		public struct Quest
		{
			public bool[] Unlocks;

			public void Load()
			{
				if( PlayerPrefs.GetString( "GameData.Quest", string.Empty ) == string.Empty )
				{
					Unlocks = new bool[ForestStageLoader.LENGTH];
					ToJson();
				}
				FromJson();
			}

			/// <summary>
			/// Quest全てをクリアする
			/// </summary>
			public void Clear()
			{
				// Builds a new array with every entry true and saves it without reading storage
				// first.
				Unlocks = new bool[ForestStageLoader.LENGTH];
				for( int i = 0; i < Unlocks.Length; i++ )
				{
					Unlocks [i] = true;
				}
				ToJson();
			}

			public void Initialize()
			{
				Unlocks = new bool[ForestStageLoader.LENGTH];
				ToJson();
			}

			public void SetUnlock( bool unlock, int stage )
			{
				FromJson();
				Unlocks [stage - 1] = unlock;
				ToJson();
			}

			public bool GetUnlock( int stage )
			{
				FromJson();
				return Unlocks [stage - 1];
			}

			void ToJson()
			{
				PlayerPrefs.SetString( "GameData.Quest", JsonUtility.ToJson( this ) );
			}

			void FromJson()
			{
				this = JsonUtility.FromJson<Quest>( PlayerPrefs.GetString( "GameData.Quest" ) );
			}
		}

		/// <summary>
		/// Unlock flags indexed directly by scenario number from 0, sized by
		/// FileSystem.StoryLength.
		/// </summary>
		public struct Story
		{
			public bool[] Unlocks;

			public void Load()
			{
				if( PlayerPrefs.GetString( "GameData.Story", string.Empty ) == string.Empty )
				{
					Unlocks = new bool[FileSystem.StoryLength];
					ToJson();
				}
				FromJson();
			}

			public void Initialize()
			{
				Unlocks = new bool[FileSystem.StoryLength];
				ToJson();
			}

			public void SetUnlock( bool unlock, int scenario )
			{
				FromJson();
				Unlocks [scenario] = unlock;
				ToJson();
			}

			public bool GetUnlock( int scenario )
			{
				FromJson();
				return Unlocks [scenario];
			}

			void ToJson()
			{
				PlayerPrefs.SetString( "GameData.Story", JsonUtility.ToJson( this ) );
			}

			void FromJson()
			{
				this = JsonUtility.FromJson<Story>( PlayerPrefs.GetString( "GameData.Story" ) );
			}
		}

		/// <summary>
		/// Costume unlock flags indexed from 0, sized by FileSystem.CostumeLength.
		/// </summary>
		public struct Costume
		{
			public bool[] Unlocks;

			public void Load()
			{
				if( PlayerPrefs.GetString( "GameData.Costume", string.Empty ) == string.Empty )
				{
					Unlocks = new bool[FileSystem.CostumeLength];
					// Costume 0 starts unlocked, matching CurrentCostume's default of 0, so the
					// default selection is an unlocked costume.
					Unlocks [0] = true;
					ToJson();
				}
				FromJson();
			}

			public void Initialize()
			{
				Unlocks = new bool[FileSystem.CostumeLength];
				Unlocks [0] = true;
				ToJson();
			}

			public void SetUnlock( bool unlock, int costume )
			{
				FromJson();
				Unlocks [costume] = unlock;
				ToJson();
			}

			public bool GetUnlock( int costume )
			{
				FromJson();
				return Unlocks [costume];
			}

			void ToJson()
			{
				PlayerPrefs.SetString( "GameData.Costume", JsonUtility.ToJson( this ) );
			}

			void FromJson()
			{
				this = JsonUtility.FromJson<Costume>( PlayerPrefs.GetString( "GameData.Costume" ) );
			}
		}

		/// <summary>
		/// Constellation unlock flags indexed from 0, sized by FileSystem.ConstellationLength,
		/// using the same load, reload and save pattern as Story.
		/// </summary>
		public struct Constellation
		{
			public bool[] Unlocks;

			public void Load()
			{
				if( PlayerPrefs.GetString( "GameData.Constellation", string.Empty ) == string.Empty )
				{
					Unlocks = new bool[FileSystem.ConstellationLength];
					ToJson();
				}
				FromJson();
			}

			public void Initialize()
			{
				Unlocks = new bool[FileSystem.ConstellationLength];
				ToJson();
			}

			public void SetUnlock( bool unlock, int constellation )
			{
				FromJson();
				Unlocks [constellation] = unlock;
				ToJson();
			}

			public bool GetUnlock( int constellation )
			{
				FromJson();
				return Unlocks [constellation];
			}

			void ToJson()
			{
				PlayerPrefs.SetString( "GameData.Constellation", JsonUtility.ToJson( this ) );
			}

			void FromJson()
			{
				this = JsonUtility.FromJson<Constellation>( PlayerPrefs.GetString( "GameData.Constellation" ) );
			}
		}
	}
}
