namespace RunawayDuffy
{
    /// <summary>
    /// 스토리 배우가 바라보는 방향.
    /// </summary>
    public enum ActorDirection
    {
        Left,
        Right
    }
}
