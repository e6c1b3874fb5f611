namespace RunawayDuffy
{
    /// <summary>
    /// 의상 종류. The int is the CostumeDatabase ID and the Costumes.Unlocks index; the name builds the costume asset paths.
    /// </summary>
    public enum CostumeCategory
    {
        /// <summary>
        /// Lies outside every index range and names no costume.
        /// </summary>
        NONE = -1,

        #region Default
        /// <summary>
        /// Values are saved as CurrentCostume and go into the Resources path, for example
        /// "C004_Gold" for Gold. Renumbering a member changes the saved choice, and renaming it
        /// changes the asset path.
        /// </summary>
        Duffy = 0,
        Clever = 1,
        /// <summary>
        /// SpinStageBlock gives TV and Retro the same block sprite and thorn, index 3.
        /// </summary>
        TV = 2,
        Mechanic = 3,
        Gold = 4,
        #endregion

        #region Colours
        Red = 5,
        Orange = 6,
        Green = 7,
        Blue = 8,
        Navy = 9,
        Violet = 10,
        Pink = 11,
        Black = 12,
        Rainbow = 13,
        #endregion

        #region Food and items
        CakeSkewer = 14,
        CakeStrawberry = 15,
        CandyOrange = 16,
        ChickenFried = 17,
        ChickenSmoked = 18,
        CoconutBrown = 19,
        CoconutGreen = 20,
        CurriedRice = 21,
        Daikon = 22,
        DeepFriedShrimp = 23,
        DrinkBeer = 24,
        DrinkCola = 25,
        Gimbap = 26,
        Hotdog = 27,
        MacaroonChoco = 28,
        MacaroonStrawberry = 29,
        MintCottonCandy = 30,
        PinkLollipop = 31,
        RiceBall = 32,
        Pizza = 33,
        SoupChicken = 34,
        SoupEgg = 35,
        Takoyaki = 36,
        SushiEgg = 37,
        SushiSalmon = 38,
        Hoppang = 39,
        Square = 40,
        PotionBlue = 41,
        PotionRed = 42,
        SoccerBall = 43,
        Bomb = 44,
        OfficeLady = 45,
        OfficeMan = 46,
        #endregion

        #region Gangs and pens
        GangBlack = 47,
        GangGreen = 48,
        GangPink = 49,
        Retro = 50,
        PenPineapple = 51,
        PenApple = 52,
        #endregion

        #region Blocks
        Mother = 53,
        Coin = 54,
        CrystalBall = 55,
        Block = 56,
        BlockForest = 57,
        BlockGolden = 58,
        #endregion

        #region Achievements
        Stone = 59,
        Girl = 60,
        Soldier = 61,
        WhiteBird = 62,
        Cactus = 63,
        Thunderbolt = 64,
        God = 65,
        Angel = 66,
        Devil = 67,
        KoreanDressWoman = 68,
        KoreanDressMan = 69,
        Bruised = 70,
        Millionaire = 71,
        #endregion

        #region Halloween
        ZombieGreen = 72,
        ZombieRed = 73,
        ZombieWhite = 74,
        MummyBlack = 75,
        MummyRed = 76,
        MummyYellow = 77,
        VampireBlack = 78,
        VampireWhite = 79,
        VampireYellow = 80,
        MaidPink = 81,
        MaidBrown = 82,
        MaidBlonde = 83,
        WitchPink = 84,
        WitchBlack = 85,
        WitchGreen = 86,
        MoonWhite = 87,
        MoonYellow = 88,
        Ghost = 89,
        Frankenstein = 90,
        Skull = 91,
        GrimReaper = 92,
        Pumpkin = 93,
        #endregion

        #region Constellations
        Aries = 94,
        Taurus = 95,
        Gemini = 96,
        Cancer = 97,
        Leo = 98,
        Virgo = 99,
        Libra = 100,
        Scorpio = 101,
        Sagittarius = 102,
        Capricornus = 103,
        Aquarius = 104,
        Pisces = 105,
        #endregion

        #region Winter
        WinterYellow = 106,
        WinterRed = 107,
        WinterOrange = 108,
        WinterGreen = 109,
        WinterBlue = 110,
        WinterNavy = 111,
        WinterViolet = 112,
        WinterPink = 113,
        WinterBlack = 114,
        Santa = 115,
        Present = 116,
        Wine = 117,
        WaterMelonJuice = 118,
        VinChaud = 119,
        Turkey = 120,
        ChristmasBlock = 121,
        SnowBall = 122,
        Snowman = 123,
        SantaGiftBag = 124,
        Rudolph = 125,
        #endregion
    }

    /// <summary>
    /// The range of the default costume scene (CostumeSelector.BuyCostume) as CostumeCategory.Default and .Dragon. Kept out of the
    /// enum: two names on one value leave ToString() free to give either, and the name builds the asset paths.
    /// </summary>
    public static class CostumeCategoryRange
    {
        /// <summary>
        /// C# extension members make Default and Dragon read as CostumeCategory.Default and
        /// CostumeCategory.Dragon without adding names to the enum.
        /// </summary>
        extension(CostumeCategory)
        {
            /// <summary>The first costume of the default scene.</summary>
            public static CostumeCategory Default
            {
                get { return CostumeCategory.Duffy; }
            }

            /// <summary>The last costume of the default scene.</summary>
            public static CostumeCategory Dragon
            {
                // Duffy (0) through BlockGolden (58) covers 59 costumes. A costume added to this
                // scene after BlockGolden needs this bound moved.
                get { return CostumeCategory.BlockGolden; }
            }
        }
    }
}
