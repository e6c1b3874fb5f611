using System;

namespace SoldeTro
{
	/// <summary>
	/// 플레이 서비스 (로그인, 업적, 리더보드, 클라우드 저장)
	/// </summary>
	public interface IPlayService
	{
		/// <summary>
		/// 유저 아이디
		/// </summary>
		string UserID { get; }

		/// <summary>
		/// 인증 여부
		/// </summary>
		bool Authenticated { get; }

		/// <summary>
		/// 클라우드 불러오기 시작시 호출
		/// </summary>
		Action OnStartToUpdate { set; }

		/// <summary>
		/// 클라우드 저장 시작시 호출
		/// </summary>
		Action OnStartToCommit { set; }

		/// <summary>
		/// 클라우드 저장 완료시 호출
		/// </summary>
		Action OnCompleteToCommit { set; }

		/// <summary>
		/// 클라우드 불러오기 완료시 호출
		/// </summary>
		Action OnCompleteToUpdate { set; }

		/// <summary>
		/// 클라우드 새 데이터 생성 완료시 호출
		/// </summary>
		Action OnCompleteToCreateNewData { set; }

		/// <summary>
		/// 로그인
		/// </summary>
		void LogIn();

		/// <summary>
		/// 업적 UI 열기
		/// </summary>
		void OpenAchievement();

		/// <summary>
		/// 리더보드 UI 열기
		/// </summary>
		void OpenLeaderboard(string leaderboardKey);

		/// <summary>
		/// 업적 달성
		/// </summary>
		void UnlockAchievement(string achievementKey);

		/// <summary>
		/// 점수 등록
		/// </summary>
		void PostScore(int score, string leaderBoardKey);

		/// <summary>
		/// 클라우드 불러오기
		/// </summary>
		void OpenCloudLoad();

		/// <summary>
		/// 클라우드 저장
		/// </summary>
		void OpenCloudSave();

		/// <summary>
		/// 리더보드 최고 유저 데이터
		/// </summary>
		string LoadTopUserData(string leaderBoardKey);
	}
}
