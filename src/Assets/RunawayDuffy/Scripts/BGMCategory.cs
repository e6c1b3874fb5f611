namespace RunawayDuffy
{
    /// <summary>
    /// 배경음 종류. The int indexes the BGMDatabase clips and is StageData.BGM.
    /// </summary>
    public enum BGMCategory
    {
        BGM_MAIN = 0,
        BGM_TYPE_01 = 1,        // 스테이지 배경음
        BGM_TYPE_02 = 2,
        BGM_TYPE_03 = 3,
        BGM_TYPE_04 = 4,
        BGM_TYPE_05 = 5,
        STORY_THEMA = 6,
        WIN_THEMA = 7,
        FAIL_THEMA = 8
    }
}
