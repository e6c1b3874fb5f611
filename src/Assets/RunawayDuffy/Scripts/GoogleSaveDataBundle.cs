/*
 * Bundles the values GameData keeps in PlayerPrefs, plus a PlayCount, into one plain serializable
 * object so they can be moved as a unit. The constructor fills every field with the same defaults
 * GameData uses for missing keys, and Print formats the whole bundle as readable text with one
 * field per line.
 */
using System;

namespace RunawayDuffy
{
	[Serializable]
	public class GoogleSaveDataBundle
	{
		/// <summary>
		/// Has no counterpart among GameData's properties.
		/// </summary>
		public int PlayCount;

		public int ProgressedStage;

		public int CurrentStage;

		public int CurrentCostume;

		public int Coin;

		public int Star;

		public int DeathCount;

		public bool NoAds;

		public bool BonusCoin;

		public bool BonusReward;

		public bool FirstClear;

		public bool TutorialGacha;

		public bool TutorialPresent;

		public bool TutorialRewardAds;

		public bool TutorialReview;

		public bool TutorialFacebook;

		public DateTime PresentTimer;

		public DateTime QuestTimer;

		/// <summary>
		/// The arrays mirror the Records, Stars and Unlocks arrays of GameData's nested structs,
		/// one array per struct.
		/// </summary>
		public int[] ChallengeRecords;

		public int[] RankStars;

		public bool[] QuestUnlocks;

		public bool[] StoryUnlocks;

		public bool[] CostumeUnlocks;

		public bool[] ConstellationUnlocks;

		public GoogleSaveDataBundle()
		{
			PlayCount = 0;
			// Stage counters start at 1, as GameData's getters default to 1.
			ProgressedStage = 1;
			CurrentStage = 1;
			CurrentCostume = 0;
			Coin = 0;
			Star = 0;
			DeathCount = 0;
			NoAds = false;
			BonusCoin = false;
			BonusReward = false;
			FirstClear = false;
			TutorialGacha = false;
			TutorialPresent = false;
			TutorialRewardAds = false;
			TutorialReview = false;
			TutorialFacebook = false;
			PresentTimer = DateTime.Now;
			QuestTimer = DateTime.Now;
			// Challenge records start at 0, as Challenge.Load seeds them when nothing is stored.
			ChallengeRecords = new int[FileSystem.ChallengeLength];
			RankStars = new int[ForestStageLoader.LENGTH];
			QuestUnlocks = new bool[ForestStageLoader.LENGTH];
			StoryUnlocks = new bool[FileSystem.StoryLength];
			CostumeUnlocks = new bool[FileSystem.CostumeLength];
			ConstellationUnlocks = new bool[FileSystem.ConstellationLength];
			// Costume 0 is unlocked, as in Costume.Load and Costume.Initialize.
			CostumeUnlocks [0] = true;
		}

		/// <summary>
		/// Builds one line per field, such as "gameData.Coin : 120", then each array in brackets,
		/// e.g. "gameData.RankStars : [ 3 2 0 ]".
		/// </summary>
		public string Print()
		{
			string data = string.Empty;
            data += "gameData.PlayCount : " + PlayCount + "\n";
			data += "gameData.ProgressedStage : " + ProgressedStage + "\n";
			data += "gameData.CurrentStage : " + CurrentStage + "\n";
			data += "gameData.CurrentCostume : " + CurrentCostume + "\n";
			data += "gameData.Coin : " + Coin + "\n";
			data += "gameData.Star : " + Star + "\n";
			data += "gameData.DeathCount : " + DeathCount + "\n";
			data += "gameData.NoAds : " + NoAds + "\n";
			data += "gameData.BonusCoin : " + BonusCoin + "\n";
			data += "gameData.BonusReward : " + BonusReward + "\n";
			data += "gameData.FirstClear : " + FirstClear + "\n";
			data += "gameData.TutorialGacha : " + TutorialGacha + "\n";
			data += "gameData.TutorialPresent : " + TutorialPresent + "\n";
			data += "gameData.TutorialRewardAds : " + TutorialRewardAds + "\n";
			data += "gameData.TutorialReview : " + TutorialReview + "\n";
			data += "gameData.TutorialFacebook : " + TutorialFacebook + "\n";
			data += "gameData.PresentTimer : " + PresentTimer.ToString() + "\n";
			data += "gameData.QuestTimer : " + QuestTimer.ToString() + "\n";
			data += "gameData.ChallengeRecords : [ ";
			// Loops run to the shared length constants rather than to each array's Length, so
			// every array must hold at least that many entries or indexing throws.
			for( int i = 0; i < FileSystem.ChallengeLength; i++ )
			{
				data += ChallengeRecords [i] + " ";
			}
			data += "]\n";
			data += "gameData.RankStars : [ ";
			for( int i = 0; i < ForestStageLoader.LENGTH; i++ )
			{
				data += RankStars [i] + " ";
			}
			data += "]\n";
			data += "gameData.QuestUnlocks : [ ";
			for( int i = 0; i < ForestStageLoader.LENGTH; i++ )
			{
				data += QuestUnlocks [i] + " ";
			}
			data += "]\n";
			data += "gameData.StoryUnlocks : [ ";
			for( int i = 0; i < FileSystem.StoryLength; i++ )
			{
				data += StoryUnlocks [i] + " ";
			}
			data += "]\n";
			data += "gameData.CostumeUnlocks : [ ";
			for( int i = 0; i < FileSystem.CostumeLength; i++ )
			{
				data += CostumeUnlocks [i] + " ";
			}
			data += "]\n";
			data += "gameData.ConstellationUnlocks : [ ";
			for( int i = 0; i < FileSystem.ConstellationLength; i++ )
			{
				data += ConstellationUnlocks [i] + " ";
			}
			data += "]\n";
			return data;
		}
	}
}
