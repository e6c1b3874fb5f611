namespace SoldeTro
{
    /// <summary>
    /// UI 애니메이션 (Fade, Scale, Move)
    /// </summary>
    public interface IUIAnimation
    {
        /// <summary>
        /// 애니메이션 재생
        /// </summary>
        void Play();

        /// <summary>
        /// 애니메이션 정지
        /// </summary>
        void Stop(bool complete = false);
    }
}
