namespace RunawayDuffy
{
    /// <summary>
    /// 뽑기 기계 종류. The int is the machine's position in the GachaSelector.
    /// </summary>
    public enum GachaMachineType
    {
        Default = 0,
        Halloween = 1,
        Winter = 2
    }
}
