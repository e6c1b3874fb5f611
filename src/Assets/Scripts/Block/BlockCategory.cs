namespace RunawayDuffy
{
    /// <summary>
    /// 블럭 종류. The int indexes the block prefab arrays (BlockGenerator, BlockPlayer) and StageData.BlockType.
    /// </summary>
    public enum BlockCategory
    {
        BirdBlack = 0,
        BirdGreen = 1,
        BirdGold = 2,
        BirdRed = 3,
        BirdWhite = 4,
        Blink = 5,
        Decay = 6,
        End = 7,
        Fake = 8,
        Long = 9,
        Normal = 10,
        Short = 11,
        SpinOne = 12,
        SpinTwo = 13,
        SpinThree = 14,
        Start = 15,             // 스테이지 시작 블럭
        Static = 16,            // 고정 블럭
        Wide = 17
    }
}
