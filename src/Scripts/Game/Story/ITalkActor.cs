namespace RunawayDuffy
{
    /// <summary>
    /// 말하는 스토리 배우.
    /// </summary>
    public interface ITalkActor
    {
        /// <summary>
        /// 말합니다.
        /// </summary>
        void Talk();

        /// <summary>
        /// 생각합니다.
        /// </summary>
        void Think(float duration = 0);
    }
}
