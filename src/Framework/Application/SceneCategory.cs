namespace SoldeTro
{
	/// <summary>
	/// 씬 카테고리
	/// @remark
	/// 값은 빌드 세팅의 씬 인덱스입니다. (0 : 로고 씬)
	/// </summary>
	public enum SceneCategory
	{
		NONE = -1,
		Logo = 0,
		LoadingGame,
		Title,
		Lobby,
		LoadingStage,
		Play,
		Result,
		LoadingPlay,
		PlayMountain,
		PlayCliff,
		PlayBirdForest,
		Story,
		StoryReplay,
		LoadingCostume,
		Costume,
		CostumeConstellation,
		CostumeHalloween,
		CostumeFrozen,
		Incubation,
		Gacha,
		Present,
		Setting,
		Language,
		GameMethod,
		Credit,
		Cloud,
		Exit
	}
}
