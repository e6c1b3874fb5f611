namespace SoldeTro
{
    /// <summary>
    /// 셀렉터의 선택 아이템 버튼
    /// </summary>
    public interface ISelectorButton
    {
        /// <summary>
        /// 중심에 선택되었을때 활성화
        /// </summary>
        void SetEnable();

        /// <summary>
        /// 선택에서 벗어났을때 비활성화
        /// </summary>
        void SetDisable();
    }
}
