/*
 * Wraps the shared Google Play singleton behind IPlayService for login, achievements, leaderboards
 * and cloud saves. The wrapper caches the service instance in Awake, and the callback setters
 * forward to that cached instance. Cloud load and save move a GoogleSaveDataBundle between the
 * Google service and the local file system, in opposite directions.
 */
using System;
using SoldeTro;
using UnityEngine;

namespace RunawayDuffy
{
	public class PlayService : Singleton<PlayService>, IPlayService
	{
		#region for GooglePlayService
		private GooglePlayService<GoogleSaveDataBundle, FileSystem> googlePlayService;
		#endregion

		#region IPlayService Interface Implements
		public string UserID
		{
			get { return googlePlayService.UserID; }
		}

		public bool Authenticated
		{
			get { return googlePlayService.Authenticated; }
		}

		public Action OnStartToUpdate
		{
			// Before Awake has cached the service, the value is silently dropped, so callbacks
			// must be assigned after this component has woken; the same holds for the four setters
			// below.
			set
			{
				if (googlePlayService != null)
					googlePlayService.OnStartToUpdate = value;
			}
		}

		public Action OnStartToCommit
		{
			set
			{
				if (googlePlayService != null)
					googlePlayService.OnStartToCommit = value;
			}
		}

		public Action OnCompleteToCommit
		{
			set
			{
				if (googlePlayService != null)
					googlePlayService.OnCompleteToCommit = value;
			}
		}

		public Action OnCompleteToUpdate
		{
			set
			{
				if (googlePlayService != null)
					googlePlayService.OnCompleteToUpdate = value;
			}
		}

		public Action OnCompleteToCreateNewData
		{
			set
			{
				if (googlePlayService != null)
					googlePlayService.OnCompleteToCreateNewData = value;
			}
		}

		public void LogIn()
		{
			GooglePlayService<GoogleSaveDataBundle, FileSystem>.Instance.LogIn();
		}

		public void OpenAchievement()
		{
			GooglePlayService<GoogleSaveDataBundle, FileSystem>.Instance.OpenAchievement();
		}

		public void OpenLeaderboard(string leaderboardKey)
		{
			GooglePlayService<GoogleSaveDataBundle, FileSystem>.Instance.OpenLeaderboard(leaderboardKey);
		}

		public void UnlockAchievement(string achievementKey)
		{
			GooglePlayService<GoogleSaveDataBundle, FileSystem>.Instance.UnlockAchievement(achievementKey);
		}

		public void PostScore(int score, string leaderBoardKey)
		{
			GooglePlayService<GoogleSaveDataBundle, FileSystem>.Instance.PostScore(score, leaderBoardKey);
		}

		public void OpenCloudLoad()
		{
			Debug.Log("=====>PlayService.OpenCloudLoad");
			// The bundle is only available after the load finishes, so the copy into local storage
			// is registered as a callback before the load dialog opens.
			googlePlayService.OnUpdateFileSystem = () =>
				{
					LocalFileSystem<FileSystem, GameData>.Instance.SetGoogleSaveDataBundle(googlePlayService.CurrentDataBundle);
				};
			googlePlayService.OpenCloudLoad();
		}

		public void OpenCloudSave()
		{
			Debug.Log("=====>PlayService.OpenCloudSave");
			// Local data is copied into the service first, so the save dialog uploads the current
			// game state.
			googlePlayService.CurrentDataBundle = LocalFileSystem<FileSystem, GameData>.Instance.GetGoogleSaveDataBundle();
			googlePlayService.OpenCloudSave();
		}

		public string LoadTopUserData(string leaderBoardKey)
		{
			return googlePlayService.LoadTopUserData(leaderBoardKey);
		}
		#endregion

		private void Awake()
		{
			// LogIn reaches the singleton through Instance directly, so it works before the field
			// below is assigned.
			LogIn();

			googlePlayService = GooglePlayService<GoogleSaveDataBundle, FileSystem>.Instance;
		}
	}
}
