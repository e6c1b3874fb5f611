using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

namespace SoldeTro
{
	/// <summary>
	/// 대상 : 구글 플레이 기능
	/// @remark
	/// Play Games Services Unity SDK
	/// https://github.com/playgameservices/play-games-plugin-for-unity
	/// </summary>
	public sealed class GooglePlayService<TSaveDataBundle, TLocalFileSystem> : IPlayService
	{
		private bool authenticating = false;										// 인증 중인지 여부
		/// <summary>
		/// Static fields are shared per closed generic type, so each
		/// TSaveDataBundle/TLocalFileSystem pair has its own state.
		/// </summary>
		private static TSaveDataBundle currentSaveDataBundle = default(TSaveDataBundle);   // 데이터 번들
		private static Action onSaveGameSelected = null;                            // 세이브 게임 선택시 액션
		private static Action<TSaveDataBundle> onSaveLoaded = null;				// 세이브 불러왔을때 액션
		private static bool autoAuthenticate = true;								// 자동 인증
		private static ISavedGameMetadata saveBundleMetadata = null;                // 세이브게임 메타 데이터(세이브 기록 파일명, 설명, 플레이타임)
		/// <summary>
		/// Commits add only the time since this mark to the slot's played time.
		/// </summary>
		private static float savedPlayTime = 0f;									// 플레이타임을 마지막으로 저장한 시점(앱 시작 후 초)
		private string userID = null;												// 유저 아이디
		private const bool PlayGamesDebugLogsEnabled = true;						// PlayGames 디버그 로그 표시 여부
		// 싱글톤 패턴이라 private 생성자입니다. 임의생성 방지
		private GooglePlayService() { }
		// C# 정적 필드 초기화가 지연 초기화이기 때문에 Thread-Safe한 싱글톤 패턴입니다
		private static readonly GooglePlayService<TSaveDataBundle, TLocalFileSystem> GPSInstance = new GooglePlayService<TSaveDataBundle, TLocalFileSystem>();
		public static GooglePlayService<TSaveDataBundle, TLocalFileSystem> Instance { get { return GPSInstance; } }
		private Action startToUpdate = null;						 // 클라우드 데이터 로드 시작시 발동되는 콜백 이벤트
		private Action startToCommit = null;						 // 클라우드 데이터 세이브 시작시 발동되는 콜백 이벤트
		private Action completeToCreateNewData = null;				 // 클라우드에 새 데이터 생성이 완료될때 발동되는 콜백 이벤트
		private Action completeToUpdate = null;						 // 클라우드 데이터 로드가 완료될때 발동되는 콜백 이벤트
		private Action completeToCommit = null;						 // 클라우드 데이터 세이브가 완료될때 발동되는 콜백 이벤트
		private Action updateFileSystem = null;						 // 파일 시스템 업데이트
		public Action OnStartToUpdate { set { startToUpdate = value; } }
		public Action OnStartToCommit { set { startToCommit = value; } }
		public Action OnCompleteToCreateNewData { set { completeToCreateNewData = value; } }
		public Action OnCompleteToUpdate { set { completeToUpdate = value; } }
		public Action OnCompleteToCommit { set { completeToCommit = value; } }
		/// <summary>
		/// Once a non-null handler is stored, later assignments are ignored, including null.
		/// </summary>
		public Action OnUpdateFileSystem { set { if (updateFileSystem == null) updateFileSystem = value; } }
		/// <summary>
		/// 인증중인지 여부
		/// </summary>
		public bool Authenticating
		{
			get
			{
				return authenticating;
			}
		}
		/// <summary>
		/// 플레이 서비스 인증 여부
		/// </summary>
		public bool Authenticated
		{
			get
			{
				// This reflects Play Games only after LogIn has activated it as the Social
				// platform.
				return Social.Active.localUser.authenticated;
			}
		}
		/// <summary>
		/// 플레이 서비스 저장 데이터 번들
		/// </summary>
		public TSaveDataBundle CurrentDataBundle
		{
			get { return currentSaveDataBundle; }
			set { currentSaveDataBundle = value; }
		}
		/// <summary>
		/// 유저 ID
		/// </summary>
		public string UserID
		{
			get { return userID; }
		}
		/// <summary>
		/// 바이트 배열로 부터 데이터 번들로 변환(로드 시킴)
		/// </summary>
		/// <param name="array"></param>
		/// <returns></returns>
		public static TSaveDataBundle FromByteArray(byte[] array)
		{
			// null or empty data yields default. For a reference bundle that is null, which
			// UpdateSaveData treats as a failed load.
			if (array == null || array.Length == 0)
			{
				return default(TSaveDataBundle);
			}

			// Convert a byte[] to an Object
			using (var memStream = new MemoryStream(array))
			{
				try
				{
					var binFormatter = new BinaryFormatter();
					// Deserialization errors are logged and fall through to default instead of
					// throwing.
					binFormatter.Binder = new SaveDataBinder<TSaveDataBundle>();	// 번들과 그 필드의 타입만 허용
					return (TSaveDataBundle)binFormatter.Deserialize(memStream);
				}
				catch (Exception ex)
				{
					Debug.Log(ex.ToString());
				}
			}

			return default(TSaveDataBundle);
		}
		/// <summary>
		/// 데이터 번들을 바이트 배열로 변환
		/// </summary>
		/// <param name="bundle"></param>
		/// <returns></returns>
		public static byte[] ToByteArray(TSaveDataBundle bundle)
		{
			// The bundle must be serializable. Serialize exceptions are not caught here.
			var formatter = new BinaryFormatter();
			using (var stream = new MemoryStream())
			{
				formatter.Serialize(stream, bundle);
				return stream.ToArray();
			}
		}
		public void LogIn()
		{
			// The static flag is cleared after the first attempt whatever its result, so later
			// LogIn calls do nothing, even after a failed sign-in.
			if (autoAuthenticate)
			{
				if (Authenticated || authenticating)
				{
					Debug.LogWarning("Ignoring repeated call to Authenticate().");
					return;
				}
				// 로그 표시 여부
				PlayGamesPlatform.DebugLogEnabled = PlayGamesDebugLogsEnabled;
				// 클라우드 세이브 가능하도록 플랫폼 설정 & 활성화
				PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder()
				 .EnableSavedGames()
				 .Build();
				// InitializeInstance must come before Activate. Activate makes Play Games the
				// Social.Active platform, which the PlayGamesPlatform casts in this class depend
				// on.
				PlayGamesPlatform.InitializeInstance(config);
				PlayGamesPlatform.Activate();

				// Set before the async call so that repeated LogIn calls while it is pending are
				// rejected. The callback resets it on success and on failure.
				authenticating = true;
				Social.localUser.Authenticate((bool success) =>
				{
					authenticating = false;
					if (success)
					{
						Debug.Log("Login successful!");
						// Stores the user name as userID.
						userID = Social.localUser.userName;
					}
					else
					{
						Debug.LogWarning("Failed to sign in with Google Play Games.");
					}
				});

				autoAuthenticate = false;
			}
		}
		/// <summary>
		/// 업적 UI를 연다
		/// </summary>
		public void OpenAchievement()
		{
			Social.ShowAchievementsUI();
		}
		/// <summary>
		/// 업적을 해금시킨다
		/// </summary>
		/// <param name="achievementKey">업적 아이디</param>
		public void UnlockAchievement(string achievementKey)
		{
			// Progress 100 unlocks the achievement. The result is ignored.
			Social.ReportProgress(achievementKey, 100.0, success => { });
		}
		/// <summary>
		/// 순위 UI를 연다
		/// </summary>
		/// <param name="leaderboardKey">순위 아이디</param>
		public void OpenLeaderboard(string leaderboardKey)
		{
			((PlayGamesPlatform)Social.Active).ShowLeaderboardUI(leaderboardKey);
		}
		/// <summary>
		/// 유저 점수 갱신
		/// </summary>
		/// <param name="score">게임 점수</param>
		/// <param name="leaderBoardKey">점수판 아이디</param>
		public void PostScore(int score, string leaderBoardKey)
		{
			// Scores posted while signed out are dropped silently.
			if (Social.localUser.authenticated)
			{
				Social.ReportScore(score, leaderBoardKey, (bool success) =>
				{
					if (success)
					{
						Debug.Log("Update Score Success");
					}
					else
					{
						Debug.Log("Update Score Fail");
					}
				});
			}
		}
		/// <summary>
		/// 상위 순위 데이터를 요청한다
		/// </summary>
		/// <param name="leaderBoardKey">점수판 아이디</param>
		public string LoadTopUserData(string leaderBoardKey)
		{
			string debugLog = leaderBoardKey;
			// 상위 점수부터 1명
			((PlayGamesPlatform)Social.Active).LoadScores(
				leaderBoardKey,
				LeaderboardStart.TopScores, 1, LeaderboardCollection.Public, LeaderboardTimeSpan.AllTime, (leaderboardData) => {
					debugLog = "leaderBoardData";
				});
			return debugLog;
		}
		/// <summary>
		/// 클라우드 로드 UI 표시
		/// </summary>
		public void OpenCloudLoad()
		{
			if (Social.localUser.authenticated)
			{
				ShowCloudSaveUI(Load);
			}
		}
		/// <summary>
		/// 클라우드 세이브 UI 표시
		/// </summary>
		public void OpenCloudSave()
		{
			if (Social.localUser.authenticated)
			{
				ShowCloudSaveUI(Save);
			}
		}
		/// <summary>
		/// 클라우드 세이브 당시의 구글 계정으로 재접속 할 경우 이전 클라우드 저장 데이터를
		/// 불러오거나 출력하기 위해 UI로 불러오고 콜백 실행(ex: Save, Load)
		/// </summary>
		/// <param name="callback">콜백 실행 함수</param>
		private void ShowCloudSaveUI(Action<ISavedGameMetadata> callback)
		{
			ISavedGameClient savedGameClient = PlayGamesPlatform.Instance.SavedGame;
			if (savedGameClient != null)
			{
				// Shows at most one slot, allows creating a new slot, and disallows deleting.
				// Cancel and error statuses do nothing.
				savedGameClient.ShowSelectSavedGameUI(Social.localUser.userName + "'s saves",
					1, //Show 1 Items
					true,
					false,
					(SelectUIStatus status, ISavedGameMetadata saveGame) =>
					{
						switch (status)
						{
							case SelectUIStatus.SavedGameSelected:
								callback(saveGame);
								break;
							default:
								break;
						}
					});
			}
		}
		/// <summary>
		/// 선택한 세이브가 비어 있으면 새 클라우드 데이터를 만들고,
		/// 아니면 클라우드 데이터를 불러와 데이터 번들에 적용
		/// </summary>
		private void Load(ISavedGameMetadata saveGame)
		{
			// 저장된 파일이 없을 경우
			if (saveGame.Description == null || saveGame.Description == String.Empty)
			{
				// A slot with no description counts as never written, so loading it writes the
				// current bundle there instead. Every commit here sets a description.
				CreateNewSaveData(saveGame);
			}
			else
			{
				if (startToUpdate != null)
					startToUpdate.Invoke();			// 시작 이벤트 핸들러

				UpdateSaveData(saveGame);
			}
		}
		/// <summary>
		/// 선택한 세이브가 비어 있으면 새 클라우드 데이터를 만들고,
		/// 아니면 현재 데이터 번들을 클라우드 데이터에 덮어씀
		/// </summary>
		private void Save(ISavedGameMetadata saveGame)
		{
			// 저장된 파일이 없을 경우
			if (saveGame.Description == null || saveGame.Description == String.Empty)
			{
				// An empty slot is filled with the current bundle and fires
				// completeToCreateNewData, not the commit callbacks.
				CreateNewSaveData(saveGame);
			}
			else
			{
				if (startToCommit != null)
					startToCommit.Invoke();			// 커밋 이벤트 핸들러

				CommitSaveData(saveGame);
			}
		}
		/// <summary>
		/// 새 클라우드 데이터 생성
		/// </summary>
		/// <param name="saveGame"></param>
		private void CreateNewSaveData(ISavedGameMetadata saveGame)
		{
			// An unopened slot is opened first, and this method runs again with the opened
			// metadata. If the open fails, nothing is written.
			if (saveGame.IsOpen == false)
			{
				OpenSavedGame(saveGame, CreateNewSaveData);	// 새 슬롯은 열고 나서 커밋
				return;
			}
			ISavedGameClient savedGameClient = PlayGamesPlatform.Instance.SavedGame;
			// Adds whole seconds since app start to the slot's total. A slot at 10:00 with the app
			// running 125.7 s gets 12:05.
			SavedGameMetadataUpdate.Builder builder = new SavedGameMetadataUpdate.Builder()
                .WithUpdatedPlayedTime(saveGame.TotalTimePlayed.Add(TimeSpan.FromSeconds((int)Time.realtimeSinceStartup)))
                .WithUpdatedDescription("Saved Game at " + DateTime.Now);

            SavedGameMetadataUpdate updatedMetadata = builder.Build();

			savedGameClient.CommitUpdate(
				saveGame,
				updatedMetadata,
				ToByteArray(currentSaveDataBundle),
				(reqStatus, gameMetadata) =>
				{
					if (reqStatus == SavedGameRequestStatus.Success)
					{
						saveBundleMetadata = gameMetadata; //다음 번 저장 및 불러오기를 위해 accessible Variable 에 값 저장
						// Later commits add only the time elapsed after this point.
						savedPlayTime = Time.realtimeSinceStartup;

						if (completeToCreateNewData != null)
							completeToCreateNewData.Invoke();   // 클라우드에 새 데이터 생성 완료시
					}
				});
		}
		/// <summary>
		/// 기존 클라우드 데이터에 현재 데이터 번들 덮어씀
		/// </summary>
		/// <param name="saveGame"></param>
		private void CommitSaveData(ISavedGameMetadata saveGame)
		{
			OpenSavedGame(saveGame,
				(openedGame) =>
				{
					ISavedGameClient savedGameClient = PlayGamesPlatform.Instance.SavedGame;
					// Adds whole seconds since the last successful commit. A commit at 300 s and
					// another at 480.9 s adds 180 s.
					SavedGameMetadataUpdate.Builder builder = new SavedGameMetadataUpdate.Builder()
                        .WithUpdatedPlayedTime(openedGame.TotalTimePlayed.Add(TimeSpan.FromSeconds((int)(Time.realtimeSinceStartup - savedPlayTime))))
                        .WithUpdatedDescription("Saved Game at " + DateTime.Now);

                    SavedGameMetadataUpdate updatedMetadata = builder.Build();

					savedGameClient.CommitUpdate(
						openedGame,
						updatedMetadata,
						ToByteArray(currentSaveDataBundle),
						(reqStatus, gameMetadata) =>
						{
							if (reqStatus == SavedGameRequestStatus.Success)
							{
								saveBundleMetadata = gameMetadata; //다음 번 저장 및 불러오기를 위해 accessible 하게끔 Variable 에 값 저장
								savedPlayTime = Time.realtimeSinceStartup;

								if (completeToCommit != null)
									completeToCommit.Invoke();		// 클라우드 데이터 세이브 완료시
							}
						});
				});
		}
		/// <summary>
		/// 클라우드 저장소에서 정보를 불러옴
		/// </summary>
		/// <param name="saveGame">세이브 게임 메타 데이터</param>
		private void UpdateSaveData(ISavedGameMetadata saveGame)
		{
			OpenSavedGame(saveGame,
				(openedGame) =>
				{
					ISavedGameClient savedGameClient = PlayGamesPlatform.Instance.SavedGame;

					savedGameClient.ReadBinaryData(openedGame, (reqStatus, data) =>
					{
						// Deserialized before the status check. On failure the data may be null,
						// which yields default and skips the update.
						TSaveDataBundle loadedBundle = FromByteArray(data);
						if (reqStatus == SavedGameRequestStatus.Success && loadedBundle != null)
						{
							currentSaveDataBundle = loadedBundle;
							// The file system handler runs before completeToUpdate, so that
							// listener sees it already refreshed.
							if(updateFileSystem != null)
								updateFileSystem.Invoke();      // 파일 시스템 갱신
							if (completeToUpdate != null)
								completeToUpdate.Invoke();		// 클라우드로 데이터 불러오기 완료시
						}
					}
					);
				});
		}
		/// <summary>
		/// 이전에 저장된 파일을 다시 로드
		/// </summary>
		/// <param name="savedGame">기존 파일</param>
		/// <param name="callback">다시 불러옴</param>
		private void OpenSavedGame(ISavedGameMetadata savedGame, Action<ISavedGameMetadata> callback)
		{
			// null metadata does nothing, and the callback is not called.
			if (savedGame == null)
			{
				return;
			}

			if (savedGame.IsOpen == false)
			{
				ISavedGameClient savedGameClient = PlayGamesPlatform.Instance.SavedGame;

				// An unnamed slot gets "Save" plus a random number from 1000000 to 9999998, since
				// the int upper bound is exclusive. Conflicts keep the copy with the longest play
				// time.
				savedGameClient.OpenWithAutomaticConflictResolution(savedGame.Filename == string.Empty ?
					"Save" + UnityEngine.Random.Range(1000000, 9999999).ToString() : savedGame.Filename,
					DataSource.ReadCacheOrNetwork,
					ConflictResolutionStrategy.UseLongestPlaytime,
					(reqStatus, openedGame) =>
					{
						// If the open fails, the callback is never called and nothing is reported.
						if (reqStatus == SavedGameRequestStatus.Success)
						{
							saveBundleMetadata = openedGame; //다음 번 저장 및 불러오기를 위해 accessible 하게끔 Variable 에 값 저장
							if (callback != null)
							{
								callback(saveBundleMetadata);
							}
						}
					});
			}
			else
			{
				// Metadata that is already open goes straight to the callback without a new
				// request.
				if (callback != null)
				{
					callback(savedGame);
				}
			}
		}
	}
}
