/*
 * Names the sound effects by the clip index each one stands for. The values are written out
 * explicitly and run from 0 to 24 without gaps, grouped into UI, play, costume and gacha, and
 * credit voices.
 */
namespace RunawayDuffy
{
    /// <summary>
    /// 효과음 종류. The int indexes the FXDatabase clips.
    /// </summary>
    public enum FXCategory
    {
        #region UI
        UIButtonClick = 0,
        UIButtonBack = 1,
        UIButtonUnLock = 2,
        UIModeChange = 3,
        UISelectorSlideStage = 4,
        UISelectorSlideStory = 5,
        UICliff = 6,
        Nightingale = 7,
        #endregion

        #region Play
        DuffyJump = 8,
        BlockPerfect = 9,
        DropGold01 = 10,
        DropGold02 = 11,
        StarCarve = 12,
        RockCrash = 13,
        Rustle = 14,
        Sting = 15,
        HawkScream = 16,
        #endregion

        #region Costume and gacha
        CostumeGet = 17,
        CostumeLock = 18,
        BoxShake = 19,
        MachineShake = 20,
        MachinePop = 21,
        #endregion

        #region Credit voices
        /// <summary>
        /// A new effect needs the next number, 25, and a clip at that index.
        /// </summary>
        Ahn = 22,
        Lee = 23,
        Oh = 24
        #endregion
    }
}
