namespace RunawayDuffy
{
    /// <summary>
    /// 챌린지 모드에서 생성할 블럭 하나의 정보.
    /// </summary>
    public struct BlockData
    {
        /// <summary>
        /// 블럭 종류 (BlockCategory, blocks 배열 인덱스).
        /// </summary>
        public int BlockType;

        /// <summary>
        /// 움직임 (Block.BehaviorCategory).
        /// </summary>
        public int Behaviour;

        /// <summary>
        /// 움직임 속도.
        /// </summary>
        public float Speed;

        /// <summary>
        /// 블럭별 값 (Decay 블럭의 붕괴 지연 시간).
        /// </summary>
        public float Param;
    }
}
