namespace RunawayDuffy
{
    /// <summary>
    /// 알 종류 (CostumeData.EggType): gacha machine × rarity. The int indexes the egg ball arrays.
    /// </summary>
    public enum EggCategory
    {
        /// <summary>
        /// Values follow machine × 3 + (rank − 1); for example WinterRank2 is 2 × 3 + 1 = 7.
        /// </summary>
        DefaultRank1 = 0,
        DefaultRank2 = 1,
        DefaultRank3 = 2,
        HalloweenRank1 = 3,
        HalloweenRank2 = 4,
        HalloweenRank3 = 5,
        WinterRank1 = 6,
        WinterRank2 = 7,
        WinterRank3 = 8
    }
}
