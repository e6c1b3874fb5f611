namespace RunawayDuffy
{
    /// <summary>
    /// 장애물 종류. The int indexes the obstacle prefab arrays (ObstacleGenerator, ObstaclePlayer) and StageData.Top/BottomObstacle.
    /// </summary>
    public enum ObstacleCategory
    {
        PineSmall = 0,
        PineMiddle = 1,
        PineBig = 2,
        RainCloudSolo = 3,
        RainCloudTriple = 4,
        RainCloudQuintuple = 5,
        ThunderCloud = 6,
        Snake = 7               // 스토리 스테이지 데이터 전용
    }
}
