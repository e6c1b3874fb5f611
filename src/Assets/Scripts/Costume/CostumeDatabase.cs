/*
 * Builds and serves a static, in-memory table of costume records keyed by CostumeCategory. Load
 * fills the table from literal values in a fixed order, giving each record a sequential ID from 0
 * to 125. Select reads records back through the Dictionary indexer. Load returns at once when the
 * table already has any entry, so repeated calls never add twice. Select must therefore run after
 * Load: a category absent from the table makes the lookup throw KeyNotFoundException. The table is
 * a static field, so every caller in the process shares one copy.
 */
using System;
using System.Collections.Generic;

namespace RunawayDuffy
{
    /// <summary>
    /// 의상 저장소.
    /// </summary>
    public class CostumeDatabase
    {

        /// <summary>
        /// One process-wide table shared by Select and Load. It starts empty and only Load writes
        /// to it. Nothing in this class removes or replaces an entry, so once Load has run, the
        /// records stay in place for the life of the process.
        /// </summary>
        private static Dictionary<CostumeCategory, CostumeData> dataDictionary = new Dictionary<CostumeCategory, CostumeData>();

        /// <summary>
        /// 아이템 선택.
        /// </summary>
        /// <param name="costumeID">아이템 타입.</param>
        /// <returns>아이템.</returns>
        public static CostumeData Select(CostumeCategory costumeID)
        {
            // Uses the indexer rather than TryGetValue, so an unknown category, or any call made
            // before Load, throws KeyNotFoundException instead of returning a default record. The
            // lookup is by CostumeCategory alone; the ID stored inside each record plays no part
            // in finding it.
            return dataDictionary[costumeID];
        }

        /// <summary>
        /// 아이템 초기화.
        /// 최초 실행 時 database Load.
        /// </summary>
        public static void Load()
        {
            // Makes Load idempotent. Any non-empty table counts as already loaded, so a second
            // call keeps the records from the first. Because the test looks only at the count, a
            // table holding even one entry would skip every Add below.
            if (dataDictionary.Count > 0)
            {
                // Leaves the existing records exactly as they are; nothing is rebuilt, refreshed
                // or merged on a later call.
                return;
            }

            #region Default
            // Every entry uses the same two steps: test for the key, then Add a record built with
            // an object initializer. Dictionary.Add throws ArgumentException on a key that is
            // already present, so the ContainsKey test keeps a repeated key from aborting the rest
            // of the load. When the key exists, the earlier record wins and this one is dropped.
            if (!dataDictionary.ContainsKey(CostumeCategory.Duffy))
            {
                // Duffy takes ID 0, the start of the sequence. It is Type 1 with Price 0 and
                // PriceKey PRICE_NONE. It is the only Type 1 record that does not use PRICE_IAP.
                dataDictionary.Add(CostumeCategory.Duffy, new CostumeData
                {
                    ID = 0,
                    Type = 1,
                    EggType = 0,
                    Probability = 0,
                    Star = 0,
                    Price = 0,
                    PriceKey = "PRICE_NONE",
                    NameKey = "COSTUMENAME_Duffy",
                    DescriptionKey = string.Empty
                });
            }
            // Clever is the first Type 2 record. In this table every Type 2 record has Price 0,
            // Probability 0 and PriceKey PRICE_NONE, while Star varies; here Star is 1 and EggType
            // is 0.
            if (!dataDictionary.ContainsKey(CostumeCategory.Clever))
            {
                dataDictionary.Add(CostumeCategory.Clever, new CostumeData
                {
                    ID = 1,
                    Type = 2,
                    EggType = 0,
                    Probability = 0,
                    Star = 1,
                    Price = 0,
                    PriceKey = "PRICE_NONE",
                    NameKey = "COSTUMENAME_Clever",
                    DescriptionKey = string.Empty
                });
            }
            // TV, Mechanic and Gold are the Type 1 records with PriceKey PRICE_IAP and Price 0.
            // They are the only records with a non-empty DescriptionKey, each made from
            // COSTUMEDESC_ plus the same suffix as its NameKey.
            if (!dataDictionary.ContainsKey(CostumeCategory.TV))
            {
                // TV's Star of 75 is the highest Star in the table apart from the 100 given to
                // Mechanic and Gold; its EggType is 2.
                dataDictionary.Add(CostumeCategory.TV, new CostumeData
                {
                    ID = 2,
                    Type = 1,
                    EggType = 2,
                    Probability = 0,
                    Star = 75,
                    Price = 0,
                    PriceKey = "PRICE_IAP",
                    NameKey = "COSTUMENAME_TV",
                    DescriptionKey = "COSTUMEDESC_TV"
                });
            }
            // Mechanic, ID 3, copies TV's values except Star, which is 100 here, and its own name
            // and description suffix.
            if (!dataDictionary.ContainsKey(CostumeCategory.Mechanic))
            {
                // Like TV, this record pairs Price 0 with PRICE_IAP, so its price is not held in
                // the Price field.
                dataDictionary.Add(CostumeCategory.Mechanic, new CostumeData
                {
                    ID = 3,
                    Type = 1,
                    EggType = 2,
                    Probability = 0,
                    Star = 100,
                    Price = 0,
                    PriceKey = "PRICE_IAP",
                    NameKey = "COSTUMENAME_Mechanic",
                    DescriptionKey = "COSTUMEDESC_Mechanic"
                });
            }
            // Gold, ID 4, matches Mechanic's Star of 100 and closes the Default region, which
            // holds IDs 0 through 4.
            if (!dataDictionary.ContainsKey(CostumeCategory.Gold))
            {
                // The description key mirrors the name key's suffix, COSTUMEDESC_Gold against
                // COSTUMENAME_Gold, following the same rule as TV and Mechanic.
                dataDictionary.Add(CostumeCategory.Gold, new CostumeData
                {
                    ID = 4,
                    Type = 1,
                    EggType = 2,
                    Probability = 0,
                    Star = 100,
                    Price = 0,
                    PriceKey = "PRICE_IAP",
                    NameKey = "COSTUMENAME_Gold",
                    DescriptionKey = "COSTUMEDESC_Gold"
                });
            }
            #endregion

            #region 기본의상
            // The basic-costume region, IDs 5 to 12, holds eight Type 0 records that differ only
            // in ID and key suffix: EggType 0, Probability 1, Star 1, Price 1000, PriceKey
            // PRICE_Buy. In every Type 0 record in this table, Price equals Star times 1000; here
            // Star 1 gives 1000.
            if (!dataDictionary.ContainsKey(CostumeCategory.Red))
            {
                // Red takes ID 5, straight after Gold's 4. IDs are written by hand as literals, so
                // inserting a record means choosing a free number rather than relying on position.
                dataDictionary.Add(CostumeCategory.Red, new CostumeData
                {
                    ID = 5,
                    Type = 0,
                    EggType = 0,
                    Probability = 1,
                    Star = 1,
                    Price = 1000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_Red",
                    DescriptionKey = string.Empty
                });
            }
            // Orange, ID 6, repeats Red's values. Its NameKey is COSTUMENAME_ plus the category's
            // member name, the pattern nearly every record here follows.
            if (!dataDictionary.ContainsKey(CostumeCategory.Orange))
            {
                dataDictionary.Add(CostumeCategory.Orange, new CostumeData
                {
                    ID = 6,
                    Type = 0,
                    EggType = 0,
                    Probability = 1,
                    Star = 1,
                    Price = 1000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_Orange",
                    DescriptionKey = string.Empty
                });
            }
            // Green, ID 7, keeps the same Type 0 layout; Star 1 times 1000 again gives its Price
            // of 1000.
            if (!dataDictionary.ContainsKey(CostumeCategory.Green))
            {
                dataDictionary.Add(CostumeCategory.Green, new CostumeData
                {
                    ID = 7,
                    Type = 0,
                    EggType = 0,
                    Probability = 1,
                    Star = 1,
                    Price = 1000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_Green",
                    DescriptionKey = string.Empty
                });
            }
            // Blue, ID 8, is the fourth of the eight basic records. Like the rest of the region it
            // has an empty DescriptionKey.
            if (!dataDictionary.ContainsKey(CostumeCategory.Blue))
            {
                dataDictionary.Add(CostumeCategory.Blue, new CostumeData
                {
                    ID = 8,
                    Type = 0,
                    EggType = 0,
                    Probability = 1,
                    Star = 1,
                    Price = 1000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_Blue",
                    DescriptionKey = string.Empty
                });
            }
            // Navy, ID 9, copies the basic values. If Navy were already in the table, this block
            // would be skipped and the earlier record kept.
            if (!dataDictionary.ContainsKey(CostumeCategory.Navy))
            {
                dataDictionary.Add(CostumeCategory.Navy, new CostumeData
                {
                    ID = 9,
                    Type = 0,
                    EggType = 0,
                    Probability = 1,
                    Star = 1,
                    Price = 1000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_Navy",
                    DescriptionKey = string.Empty
                });
            }
            // Violet, ID 10, is another Type 0, PRICE_Buy record with Probability 1 and Price
            // 1000.
            if (!dataDictionary.ContainsKey(CostumeCategory.Violet))
            {
                dataDictionary.Add(CostumeCategory.Violet, new CostumeData
                {
                    ID = 10,
                    Type = 0,
                    EggType = 0,
                    Probability = 1,
                    Star = 1,
                    Price = 1000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_Violet",
                    DescriptionKey = string.Empty
                });
            }
            // Pink, ID 11, continues the region unchanged apart from its key suffix.
            if (!dataDictionary.ContainsKey(CostumeCategory.Pink))
            {
                dataDictionary.Add(CostumeCategory.Pink, new CostumeData
                {
                    ID = 11,
                    Type = 0,
                    EggType = 0,
                    Probability = 1,
                    Star = 1,
                    Price = 1000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_Pink",
                    DescriptionKey = string.Empty
                });
            }
            // Black, ID 12, is the last basic record; the region closes right after it, and the
            // next ID, 13, goes to Rainbow.
            if (!dataDictionary.ContainsKey(CostumeCategory.Black))
            {
                dataDictionary.Add(CostumeCategory.Black, new CostumeData
                {
                    ID = 12,
                    Type = 0,
                    EggType = 0,
                    Probability = 1,
                    Star = 1,
                    Price = 1000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_Black",
                    DescriptionKey = string.Empty
                });
            }
            #endregion

            // Rainbow sits between the two labelled regions and the food-themed run. It is Type 2
            // with EggType 2 and Star 5, and, as with every Type 2 record, Price 0 and PRICE_NONE.
            if (!dataDictionary.ContainsKey(CostumeCategory.Rainbow))
            {
                dataDictionary.Add(CostumeCategory.Rainbow, new CostumeData
                {
                    ID = 13,
                    Type = 2,
                    EggType = 2,
                    Probability = 0,
                    Star = 5,
                    Price = 0,
                    PriceKey = "PRICE_NONE",
                    NameKey = "COSTUMENAME_Rainbow",
                    DescriptionKey = string.Empty
                });
            }
            // From CakeSkewer, ID 14, through OfficeMan, ID 46, runs a block of thirty-three Type
            // 0 records. Each has EggType 1, Probability 2, Star 2 and Price 2000, where 2000 is
            // Star 2 times 1000.
            if (!dataDictionary.ContainsKey(CostumeCategory.CakeSkewer))
            {
                // All fields other than ID and NameKey match the rest of the block, so changing
                // one shared value, such as the 2000 price, means editing each of the thirty-three
                // initializers separately.
                dataDictionary.Add(CostumeCategory.CakeSkewer, new CostumeData
                {
                    ID = 14,
                    Type = 0,
                    EggType = 1,
                    Probability = 2,
                    Star = 2,
                    Price = 2000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_CakeSkewer",
                    DescriptionKey = string.Empty
                });
            }
            // CakeStrawberry, ID 15, uses the EggType 1 block values; its Probability of 2 is
            // twice that of the basic records.
            if (!dataDictionary.ContainsKey(CostumeCategory.CakeStrawberry))
            {
                dataDictionary.Add(CostumeCategory.CakeStrawberry, new CostumeData
                {
                    ID = 15,
                    Type = 0,
                    EggType = 1,
                    Probability = 2,
                    Star = 2,
                    Price = 2000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_CakeStrawberry",
                    DescriptionKey = string.Empty
                });
            }
            // CandyOrange, ID 16, keeps Star 2 and Price 2000 with PriceKey PRICE_Buy.
            if (!dataDictionary.ContainsKey(CostumeCategory.CandyOrange))
            {
                dataDictionary.Add(CostumeCategory.CandyOrange, new CostumeData
                {
                    ID = 16,
                    Type = 0,
                    EggType = 1,
                    Probability = 2,
                    Star = 2,
                    Price = 2000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_CandyOrange",
                    DescriptionKey = string.Empty
                });
            }
            // ChickenFried, ID 17, follows the same layout; its DescriptionKey stays empty like
            // every Type 0 record.
            if (!dataDictionary.ContainsKey(CostumeCategory.ChickenFried))
            {
                dataDictionary.Add(CostumeCategory.ChickenFried, new CostumeData
                {
                    ID = 17,
                    Type = 0,
                    EggType = 1,
                    Probability = 2,
                    Star = 2,
                    Price = 2000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_ChickenFried",
                    DescriptionKey = string.Empty
                });
            }
            // ChickenSmoked, ID 18, continues the EggType 1 block.
            if (!dataDictionary.ContainsKey(CostumeCategory.ChickenSmoked))
            {
                dataDictionary.Add(CostumeCategory.ChickenSmoked, new CostumeData
                {
                    ID = 18,
                    Type = 0,
                    EggType = 1,
                    Probability = 2,
                    Star = 2,
                    Price = 2000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_ChickenSmoked",
                    DescriptionKey = string.Empty
                });
            }
            // CoconutBrown, ID 19, gives Price 2000 from Star 2 times 1000, the same as its
            // neighbours.
            if (!dataDictionary.ContainsKey(CostumeCategory.CoconutBrown))
            {
                dataDictionary.Add(CostumeCategory.CoconutBrown, new CostumeData
                {
                    ID = 19,
                    Type = 0,
                    EggType = 1,
                    Probability = 2,
                    Star = 2,
                    Price = 2000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_CoconutBrown",
                    DescriptionKey = string.Empty
                });
            }
            // CoconutGreen, ID 20, copies CoconutBrown's values under its own key.
            if (!dataDictionary.ContainsKey(CostumeCategory.CoconutGreen))
            {
                dataDictionary.Add(CostumeCategory.CoconutGreen, new CostumeData
                {
                    ID = 20,
                    Type = 0,
                    EggType = 1,
                    Probability = 2,
                    Star = 2,
                    Price = 2000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_CoconutGreen",
                    DescriptionKey = string.Empty
                });
            }
            // CurriedRice, ID 21, is another Star 2, Probability 2 record.
            if (!dataDictionary.ContainsKey(CostumeCategory.CurriedRice))
            {
                dataDictionary.Add(CostumeCategory.CurriedRice, new CostumeData
                {
                    ID = 21,
                    Type = 0,
                    EggType = 1,
                    Probability = 2,
                    Star = 2,
                    Price = 2000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_CurriedRice",
                    DescriptionKey = string.Empty
                });
            }
            // Daikon, ID 22, keeps the same block values.
            if (!dataDictionary.ContainsKey(CostumeCategory.Daikon))
            {
                dataDictionary.Add(CostumeCategory.Daikon, new CostumeData
                {
                    ID = 22,
                    Type = 0,
                    EggType = 1,
                    Probability = 2,
                    Star = 2,
                    Price = 2000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_Daikon",
                    DescriptionKey = string.Empty
                });
            }
            // DeepFriedShrimp, ID 23, continues the run; the ContainsKey check still guards its
            // Add.
            if (!dataDictionary.ContainsKey(CostumeCategory.DeepFriedShrimp))
            {
                dataDictionary.Add(CostumeCategory.DeepFriedShrimp, new CostumeData
                {
                    ID = 23,
                    Type = 0,
                    EggType = 1,
                    Probability = 2,
                    Star = 2,
                    Price = 2000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_DeepFriedShrimp",
                    DescriptionKey = string.Empty
                });
            }
            // DrinkBeer, ID 24, stays inside the EggType 1 block with Price 2000.
            if (!dataDictionary.ContainsKey(CostumeCategory.DrinkBeer))
            {
                dataDictionary.Add(CostumeCategory.DrinkBeer, new CostumeData
                {
                    ID = 24,
                    Type = 0,
                    EggType = 1,
                    Probability = 2,
                    Star = 2,
                    Price = 2000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_DrinkBeer",
                    DescriptionKey = string.Empty
                });
            }
            // DrinkCola, ID 25, follows the same pattern with key COSTUMENAME_DrinkCola.
            if (!dataDictionary.ContainsKey(CostumeCategory.DrinkCola))
            {
                dataDictionary.Add(CostumeCategory.DrinkCola, new CostumeData
                {
                    ID = 25,
                    Type = 0,
                    EggType = 1,
                    Probability = 2,
                    Star = 2,
                    Price = 2000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_DrinkCola",
                    DescriptionKey = string.Empty
                });
            }
            // Gimbap, ID 26, carries the block's Star 2 and Probability 2.
            if (!dataDictionary.ContainsKey(CostumeCategory.Gimbap))
            {
                dataDictionary.Add(CostumeCategory.Gimbap, new CostumeData
                {
                    ID = 26,
                    Type = 0,
                    EggType = 1,
                    Probability = 2,
                    Star = 2,
                    Price = 2000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_Gimbap",
                    DescriptionKey = string.Empty
                });
            }
            // Hotdog, ID 27, is a Type 0, PRICE_Buy record like the rest of the run.
            if (!dataDictionary.ContainsKey(CostumeCategory.Hotdog))
            {
                dataDictionary.Add(CostumeCategory.Hotdog, new CostumeData
                {
                    ID = 27,
                    Type = 0,
                    EggType = 1,
                    Probability = 2,
                    Star = 2,
                    Price = 2000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_Hotdog",
                    DescriptionKey = string.Empty
                });
            }
            // MacaroonChoco, ID 28, opens a pair of macaroon records that share every value except
            // ID and key.
            if (!dataDictionary.ContainsKey(CostumeCategory.MacaroonChoco))
            {
                dataDictionary.Add(CostumeCategory.MacaroonChoco, new CostumeData
                {
                    ID = 28,
                    Type = 0,
                    EggType = 1,
                    Probability = 2,
                    Star = 2,
                    Price = 2000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_MacaroonChoco",
                    DescriptionKey = string.Empty
                });
            }
            // MacaroonStrawberry, ID 29, closes that pair.
            if (!dataDictionary.ContainsKey(CostumeCategory.MacaroonStrawberry))
            {
                dataDictionary.Add(CostumeCategory.MacaroonStrawberry, new CostumeData
                {
                    ID = 29,
                    Type = 0,
                    EggType = 1,
                    Probability = 2,
                    Star = 2,
                    Price = 2000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_MacaroonStrawberry",
                    DescriptionKey = string.Empty
                });
            }
            // MintCottonCandy, ID 30, keeps EggType 1 and Price 2000.
            if (!dataDictionary.ContainsKey(CostumeCategory.MintCottonCandy))
            {
                dataDictionary.Add(CostumeCategory.MintCottonCandy, new CostumeData
                {
                    ID = 30,
                    Type = 0,
                    EggType = 1,
                    Probability = 2,
                    Star = 2,
                    Price = 2000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_MintCottonCandy",
                    DescriptionKey = string.Empty
                });
            }
            // PinkLollipop, ID 31, continues the block unchanged.
            if (!dataDictionary.ContainsKey(CostumeCategory.PinkLollipop))
            {
                dataDictionary.Add(CostumeCategory.PinkLollipop, new CostumeData
                {
                    ID = 31,
                    Type = 0,
                    EggType = 1,
                    Probability = 2,
                    Star = 2,
                    Price = 2000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_PinkLollipop",
                    DescriptionKey = string.Empty
                });
            }
            // RiceBall, ID 32, follows the same layout.
            if (!dataDictionary.ContainsKey(CostumeCategory.RiceBall))
            {
                dataDictionary.Add(CostumeCategory.RiceBall, new CostumeData
                {
                    ID = 32,
                    Type = 0,
                    EggType = 1,
                    Probability = 2,
                    Star = 2,
                    Price = 2000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_RiceBall",
                    DescriptionKey = string.Empty
                });
            }
            // Pizza, ID 33, again pairs Star 2 with Price 2000.
            if (!dataDictionary.ContainsKey(CostumeCategory.Pizza))
            {
                dataDictionary.Add(CostumeCategory.Pizza, new CostumeData
                {
                    ID = 33,
                    Type = 0,
                    EggType = 1,
                    Probability = 2,
                    Star = 2,
                    Price = 2000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_Pizza",
                    DescriptionKey = string.Empty
                });
            }
            // SoupChicken, ID 34, is the first of two soup records with identical values.
            if (!dataDictionary.ContainsKey(CostumeCategory.SoupChicken))
            {
                dataDictionary.Add(CostumeCategory.SoupChicken, new CostumeData
                {
                    ID = 34,
                    Type = 0,
                    EggType = 1,
                    Probability = 2,
                    Star = 2,
                    Price = 2000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_SoupChicken",
                    DescriptionKey = string.Empty
                });
            }
            // SoupEgg, ID 35, matches SoupChicken apart from ID and key.
            if (!dataDictionary.ContainsKey(CostumeCategory.SoupEgg))
            {
                dataDictionary.Add(CostumeCategory.SoupEgg, new CostumeData
                {
                    ID = 35,
                    Type = 0,
                    EggType = 1,
                    Probability = 2,
                    Star = 2,
                    Price = 2000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_SoupEgg",
                    DescriptionKey = string.Empty
                });
            }
            // Takoyaki, ID 36, continues the EggType 1 run.
            if (!dataDictionary.ContainsKey(CostumeCategory.Takoyaki))
            {
                dataDictionary.Add(CostumeCategory.Takoyaki, new CostumeData
                {
                    ID = 36,
                    Type = 0,
                    EggType = 1,
                    Probability = 2,
                    Star = 2,
                    Price = 2000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_Takoyaki",
                    DescriptionKey = string.Empty
                });
            }
            // SushiEgg, ID 37, begins a two-record sushi pair.
            if (!dataDictionary.ContainsKey(CostumeCategory.SushiEgg))
            {
                dataDictionary.Add(CostumeCategory.SushiEgg, new CostumeData
                {
                    ID = 37,
                    Type = 0,
                    EggType = 1,
                    Probability = 2,
                    Star = 2,
                    Price = 2000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_SushiEgg",
                    DescriptionKey = string.Empty
                });
            }
            // SushiSalmon, ID 38, completes the pair with the same block values.
            if (!dataDictionary.ContainsKey(CostumeCategory.SushiSalmon))
            {
                dataDictionary.Add(CostumeCategory.SushiSalmon, new CostumeData
                {
                    ID = 38,
                    Type = 0,
                    EggType = 1,
                    Probability = 2,
                    Star = 2,
                    Price = 2000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_SushiSalmon",
                    DescriptionKey = string.Empty
                });
            }
            // Hoppang, ID 39, keeps Star 2 and Probability 2.
            if (!dataDictionary.ContainsKey(CostumeCategory.Hoppang))
            {
                dataDictionary.Add(CostumeCategory.Hoppang, new CostumeData
                {
                    ID = 39,
                    Type = 0,
                    EggType = 1,
                    Probability = 2,
                    Star = 2,
                    Price = 2000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_Hoppang",
                    DescriptionKey = string.Empty
                });
            }
            // Square, ID 40, stays in the block with Price 2000.
            if (!dataDictionary.ContainsKey(CostumeCategory.Square))
            {
                dataDictionary.Add(CostumeCategory.Square, new CostumeData
                {
                    ID = 40,
                    Type = 0,
                    EggType = 1,
                    Probability = 2,
                    Star = 2,
                    Price = 2000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_Square",
                    DescriptionKey = string.Empty
                });
            }
            // PotionBlue, ID 41, starts a potion pair.
            if (!dataDictionary.ContainsKey(CostumeCategory.PotionBlue))
            {
                dataDictionary.Add(CostumeCategory.PotionBlue, new CostumeData
                {
                    ID = 41,
                    Type = 0,
                    EggType = 1,
                    Probability = 2,
                    Star = 2,
                    Price = 2000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_PotionBlue",
                    DescriptionKey = string.Empty
                });
            }
            // PotionRed, ID 42, mirrors PotionBlue.
            if (!dataDictionary.ContainsKey(CostumeCategory.PotionRed))
            {
                dataDictionary.Add(CostumeCategory.PotionRed, new CostumeData
                {
                    ID = 42,
                    Type = 0,
                    EggType = 1,
                    Probability = 2,
                    Star = 2,
                    Price = 2000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_PotionRed",
                    DescriptionKey = string.Empty
                });
            }
            // SoccerBall, ID 43, continues the EggType 1 run.
            if (!dataDictionary.ContainsKey(CostumeCategory.SoccerBall))
            {
                dataDictionary.Add(CostumeCategory.SoccerBall, new CostumeData
                {
                    ID = 43,
                    Type = 0,
                    EggType = 1,
                    Probability = 2,
                    Star = 2,
                    Price = 2000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_SoccerBall",
                    DescriptionKey = string.Empty
                });
            }
            // Bomb, ID 44, follows the same Type 0 layout.
            if (!dataDictionary.ContainsKey(CostumeCategory.Bomb))
            {
                dataDictionary.Add(CostumeCategory.Bomb, new CostumeData
                {
                    ID = 44,
                    Type = 0,
                    EggType = 1,
                    Probability = 2,
                    Star = 2,
                    Price = 2000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_Bomb",
                    DescriptionKey = string.Empty
                });
            }
            // OfficeLady, ID 45, is the second-to-last record in the block.
            if (!dataDictionary.ContainsKey(CostumeCategory.OfficeLady))
            {
                dataDictionary.Add(CostumeCategory.OfficeLady, new CostumeData
                {
                    ID = 45,
                    Type = 0,
                    EggType = 1,
                    Probability = 2,
                    Star = 2,
                    Price = 2000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_OfficeLady",
                    DescriptionKey = string.Empty
                });
            }
            // OfficeMan, ID 46, ends the thirty-three-record block. The next record, ID 47, moves
            // to EggType 2.
            if (!dataDictionary.ContainsKey(CostumeCategory.OfficeMan))
            {
                dataDictionary.Add(CostumeCategory.OfficeMan, new CostumeData
                {
                    ID = 46,
                    Type = 0,
                    EggType = 1,
                    Probability = 2,
                    Star = 2,
                    Price = 2000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_OfficeMan",
                    DescriptionKey = string.Empty
                });
            }

            // GangBlack starts a block of six Type 0 records, IDs 47 to 52. Each has EggType 2,
            // Probability 3, Star 5 and Price 5000, which is 5 times 1000.
            if (!dataDictionary.ContainsKey(CostumeCategory.GangBlack))
            {
                // Probability 3 here against Probability 2 in the previous block shows that
                // Probability is set per record and not derived from Star or EggType.
                dataDictionary.Add(CostumeCategory.GangBlack, new CostumeData
                {
                    ID = 47,
                    Type = 0,
                    EggType = 2,
                    Probability = 3,
                    Star = 5,
                    Price = 5000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_GangBlack",
                    DescriptionKey = string.Empty
                });
            }
            // GangGreen, ID 48, repeats GangBlack's values.
            if (!dataDictionary.ContainsKey(CostumeCategory.GangGreen))
            {
                dataDictionary.Add(CostumeCategory.GangGreen, new CostumeData
                {
                    ID = 48,
                    Type = 0,
                    EggType = 2,
                    Probability = 3,
                    Star = 5,
                    Price = 5000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_GangGreen",
                    DescriptionKey = string.Empty
                });
            }
            // GangPink, ID 49, completes the three Gang records.
            if (!dataDictionary.ContainsKey(CostumeCategory.GangPink))
            {
                dataDictionary.Add(CostumeCategory.GangPink, new CostumeData
                {
                    ID = 49,
                    Type = 0,
                    EggType = 2,
                    Probability = 3,
                    Star = 5,
                    Price = 5000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_GangPink",
                    DescriptionKey = string.Empty
                });
            }
            // Retro, ID 50, shares the block's Star 5 and Price 5000.
            if (!dataDictionary.ContainsKey(CostumeCategory.Retro))
            {
                dataDictionary.Add(CostumeCategory.Retro, new CostumeData
                {
                    ID = 50,
                    Type = 0,
                    EggType = 2,
                    Probability = 3,
                    Star = 5,
                    Price = 5000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_Retro",
                    DescriptionKey = string.Empty
                });
            }
            // PenPineapple, ID 51, continues with the same values.
            if (!dataDictionary.ContainsKey(CostumeCategory.PenPineapple))
            {
                dataDictionary.Add(CostumeCategory.PenPineapple, new CostumeData
                {
                    ID = 51,
                    Type = 0,
                    EggType = 2,
                    Probability = 3,
                    Star = 5,
                    Price = 5000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_PenPineapple",
                    DescriptionKey = string.Empty
                });
            }
            // PenApple, ID 52, closes the six-record block.
            if (!dataDictionary.ContainsKey(CostumeCategory.PenApple))
            {
                dataDictionary.Add(CostumeCategory.PenApple, new CostumeData
                {
                    ID = 52,
                    Type = 0,
                    EggType = 2,
                    Probability = 3,
                    Star = 5,
                    Price = 5000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_PenApple",
                    DescriptionKey = string.Empty
                });
            }

            // IDs 53 to 58 (Mother, Coin, CrystalBall, Block, BlockForest, BlockGolden) are Type 0
            // with EggType 1 and Probability 2, like the 2000 block. They carry Star 3, so Price
            // is 3 times 1000, which is 3000.
            if (!dataDictionary.ContainsKey(CostumeCategory.Mother))
            {
                dataDictionary.Add(CostumeCategory.Mother, new CostumeData
                {
                    ID = 53,
                    Type = 0,
                    EggType = 1,
                    Probability = 2,
                    Star = 3,
                    Price = 3000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_Mother",
                    DescriptionKey = string.Empty
                });
            }
            // Coin, ID 54, repeats Mother's values.
            if (!dataDictionary.ContainsKey(CostumeCategory.Coin))
            {
                dataDictionary.Add(CostumeCategory.Coin, new CostumeData
                {
                    ID = 54,
                    Type = 0,
                    EggType = 1,
                    Probability = 2,
                    Star = 3,
                    Price = 3000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_Coin",
                    DescriptionKey = string.Empty
                });
            }
            // CrystalBall, ID 55, keeps Star 3 and Price 3000.
            if (!dataDictionary.ContainsKey(CostumeCategory.CrystalBall))
            {
                dataDictionary.Add(CostumeCategory.CrystalBall, new CostumeData
                {
                    ID = 55,
                    Type = 0,
                    EggType = 1,
                    Probability = 2,
                    Star = 3,
                    Price = 3000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_CrystalBall",
                    DescriptionKey = string.Empty
                });
            }
            // Block, ID 56, opens three block-named records with identical values.
            if (!dataDictionary.ContainsKey(CostumeCategory.Block))
            {
                dataDictionary.Add(CostumeCategory.Block, new CostumeData
                {
                    ID = 56,
                    Type = 0,
                    EggType = 1,
                    Probability = 2,
                    Star = 3,
                    Price = 3000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_Block",
                    DescriptionKey = string.Empty
                });
            }
            // BlockForest, ID 57, matches Block.
            if (!dataDictionary.ContainsKey(CostumeCategory.BlockForest))
            {
                dataDictionary.Add(CostumeCategory.BlockForest, new CostumeData
                {
                    ID = 57,
                    Type = 0,
                    EggType = 1,
                    Probability = 2,
                    Star = 3,
                    Price = 3000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_BlockForest",
                    DescriptionKey = string.Empty
                });
            }
            // BlockGolden, ID 58, ends the Star 3 run.
            if (!dataDictionary.ContainsKey(CostumeCategory.BlockGolden))
            {
                dataDictionary.Add(CostumeCategory.BlockGolden, new CostumeData
                {
                    ID = 58,
                    Type = 0,
                    EggType = 1,
                    Probability = 2,
                    Star = 3,
                    Price = 3000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_BlockGolden",
                    DescriptionKey = string.Empty
                });
            }
            // Stone, ID 59, is Type 2 with EggType 2 and Star 3. Type 2 keeps Price at 0 and
            // PriceKey at PRICE_NONE.
            if (!dataDictionary.ContainsKey(CostumeCategory.Stone))
            {
                dataDictionary.Add(CostumeCategory.Stone, new CostumeData
                {
                    ID = 59,
                    Type = 2,
                    EggType = 2,
                    Probability = 0,
                    Star = 3,
                    Price = 0,
                    PriceKey = "PRICE_NONE",
                    NameKey = "COSTUMENAME_Stone",
                    DescriptionKey = string.Empty
                });
            }

            // IDs 60 to 71 are all Type 2 records. Their Star values run 5, 10, 15, 20, 25, 50,
            // 15, 50, 10, 5, 2 and 10 in order, so Star does not track ID here.
            if (!dataDictionary.ContainsKey(CostumeCategory.Girl))
            {
                dataDictionary.Add(CostumeCategory.Girl, new CostumeData
                {
                    ID = 60,
                    Type = 2,
                    EggType = 2,
                    Probability = 0,
                    Star = 5,
                    Price = 0,
                    PriceKey = "PRICE_NONE",
                    NameKey = "COSTUMENAME_Girl",
                    DescriptionKey = string.Empty
                });
            }
            // Soldier, ID 61, has Star 10, double Girl's 5.
            if (!dataDictionary.ContainsKey(CostumeCategory.Soldier))
            {
                dataDictionary.Add(CostumeCategory.Soldier, new CostumeData
                {
                    ID = 61,
                    Type = 2,
                    EggType = 2,
                    Probability = 0,
                    Star = 10,
                    Price = 0,
                    PriceKey = "PRICE_NONE",
                    NameKey = "COSTUMENAME_Soldier",
                    DescriptionKey = string.Empty
                });
            }
            // WhiteBird, ID 62, Star 15.
            if (!dataDictionary.ContainsKey(CostumeCategory.WhiteBird))
            {
                dataDictionary.Add(CostumeCategory.WhiteBird, new CostumeData
                {
                    ID = 62,
                    Type = 2,
                    EggType = 2,
                    Probability = 0,
                    Star = 15,
                    Price = 0,
                    PriceKey = "PRICE_NONE",
                    NameKey = "COSTUMENAME_WhiteBird",
                    DescriptionKey = string.Empty
                });
            }
            // Cactus, ID 63, Star 20, continuing the rise by 5 that started with Girl.
            if (!dataDictionary.ContainsKey(CostumeCategory.Cactus))
            {
                dataDictionary.Add(CostumeCategory.Cactus, new CostumeData
                {
                    ID = 63,
                    Type = 2,
                    EggType = 2,
                    Probability = 0,
                    Star = 20,
                    Price = 0,
                    PriceKey = "PRICE_NONE",
                    NameKey = "COSTUMENAME_Cactus",
                    DescriptionKey = string.Empty
                });
            }
            // Thunderbolt, ID 64, Star 25, the last step of that rise before God jumps to 50.
            if (!dataDictionary.ContainsKey(CostumeCategory.Thunderbolt))
            {
                dataDictionary.Add(CostumeCategory.Thunderbolt, new CostumeData
                {
                    ID = 64,
                    Type = 2,
                    EggType = 2,
                    Probability = 0,
                    Star = 25,
                    Price = 0,
                    PriceKey = "PRICE_NONE",
                    NameKey = "COSTUMENAME_Thunderbolt",
                    DescriptionKey = string.Empty
                });
            }
            // God, ID 65, Star 50, the highest Star in this Type 2 run.
            if (!dataDictionary.ContainsKey(CostumeCategory.God))
            {
                dataDictionary.Add(CostumeCategory.God, new CostumeData
                {
                    ID = 65,
                    Type = 2,
                    EggType = 2,
                    Probability = 0,
                    Star = 50,
                    Price = 0,
                    PriceKey = "PRICE_NONE",
                    NameKey = "COSTUMENAME_God",
                    DescriptionKey = string.Empty
                });
            }
            // Angel, ID 66, drops back to Star 15, which breaks the rising order.
            if (!dataDictionary.ContainsKey(CostumeCategory.Angel))
            {
                dataDictionary.Add(CostumeCategory.Angel, new CostumeData
                {
                    ID = 66,
                    Type = 2,
                    EggType = 2,
                    Probability = 0,
                    Star = 15,
                    Price = 0,
                    PriceKey = "PRICE_NONE",
                    NameKey = "COSTUMENAME_Angel",
                    DescriptionKey = string.Empty
                });
            }
            // Devil, ID 67, matches God's Star of 50.
            if (!dataDictionary.ContainsKey(CostumeCategory.Devil))
            {
                dataDictionary.Add(CostumeCategory.Devil, new CostumeData
                {
                    ID = 67,
                    Type = 2,
                    EggType = 2,
                    Probability = 0,
                    Star = 50,
                    Price = 0,
                    PriceKey = "PRICE_NONE",
                    NameKey = "COSTUMENAME_Devil",
                    DescriptionKey = string.Empty
                });
            }
            // KoreanDressWoman, ID 68, Star 10.
            if (!dataDictionary.ContainsKey(CostumeCategory.KoreanDressWoman))
            {
                dataDictionary.Add(CostumeCategory.KoreanDressWoman, new CostumeData
                {
                    ID = 68,
                    Type = 2,
                    EggType = 2,
                    Probability = 0,
                    Star = 10,
                    Price = 0,
                    PriceKey = "PRICE_NONE",
                    NameKey = "COSTUMENAME_KoreanDressWoman",
                    DescriptionKey = string.Empty
                });
            }
            // KoreanDressMan, ID 69, Star 5, half of KoreanDressWoman's value.
            if (!dataDictionary.ContainsKey(CostumeCategory.KoreanDressMan))
            {
                dataDictionary.Add(CostumeCategory.KoreanDressMan, new CostumeData
                {
                    ID = 69,
                    Type = 2,
                    EggType = 2,
                    Probability = 0,
                    Star = 5,
                    Price = 0,
                    PriceKey = "PRICE_NONE",
                    NameKey = "COSTUMENAME_KoreanDressMan",
                    DescriptionKey = string.Empty
                });
            }
            // Bruised, ID 70, is the only record in this Type 2 run with EggType 0 instead of 2,
            // and it has the run's lowest Star, 2.
            if (!dataDictionary.ContainsKey(CostumeCategory.Bruised))
            {
                dataDictionary.Add(CostumeCategory.Bruised, new CostumeData
                {
                    ID = 70,
                    Type = 2,
                    EggType = 0,
                    Probability = 0,
                    Star = 2,
                    Price = 0,
                    PriceKey = "PRICE_NONE",
                    NameKey = "COSTUMENAME_Bruised",
                    DescriptionKey = string.Empty
                });
            }
            // Millionaire, ID 71, closes the run with Star 10 and EggType 2.
            if (!dataDictionary.ContainsKey(CostumeCategory.Millionaire))
            {
                dataDictionary.Add(CostumeCategory.Millionaire, new CostumeData
                {
                    ID = 71,
                    Type = 2,
                    EggType = 2,
                    Probability = 0,
                    Star = 10,
                    Price = 0,
                    PriceKey = "PRICE_NONE",
                    NameKey = "COSTUMENAME_Millionaire",
                    DescriptionKey = string.Empty
                });
            }

            // IDs 72 to 86 are fifteen Type 0 records with EggType 3, Probability 1, Star 5 and
            // Price 5000. They share Star and Price with the Gang block but have Probability 1
            // rather than 3.
            if (!dataDictionary.ContainsKey(CostumeCategory.ZombieGreen))
            {
                dataDictionary.Add(CostumeCategory.ZombieGreen, new CostumeData
                {
                    ID = 72,
                    Type = 0,
                    EggType = 3,
                    Probability = 1,
                    Star = 5,
                    Price = 5000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_ZombieGreen",
                    DescriptionKey = string.Empty
                });
            }
            // ZombieRed, ID 73, repeats ZombieGreen's values.
            if (!dataDictionary.ContainsKey(CostumeCategory.ZombieRed))
            {
                dataDictionary.Add(CostumeCategory.ZombieRed, new CostumeData
                {
                    ID = 73,
                    Type = 0,
                    EggType = 3,
                    Probability = 1,
                    Star = 5,
                    Price = 5000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_ZombieRed",
                    DescriptionKey = string.Empty
                });
            }
            // ZombieWhite, ID 74, completes the three zombie colours.
            if (!dataDictionary.ContainsKey(CostumeCategory.ZombieWhite))
            {
                dataDictionary.Add(CostumeCategory.ZombieWhite, new CostumeData
                {
                    ID = 74,
                    Type = 0,
                    EggType = 3,
                    Probability = 1,
                    Star = 5,
                    Price = 5000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_ZombieWhite",
                    DescriptionKey = string.Empty
                });
            }
            // MummyBlack, ID 75, begins three mummy records with identical values.
            if (!dataDictionary.ContainsKey(CostumeCategory.MummyBlack))
            {
                dataDictionary.Add(CostumeCategory.MummyBlack, new CostumeData
                {
                    ID = 75,
                    Type = 0,
                    EggType = 3,
                    Probability = 1,
                    Star = 5,
                    Price = 5000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_MummyBlack",
                    DescriptionKey = string.Empty
                });
            }
            // MummyRed, ID 76, matches MummyBlack.
            if (!dataDictionary.ContainsKey(CostumeCategory.MummyRed))
            {
                dataDictionary.Add(CostumeCategory.MummyRed, new CostumeData
                {
                    ID = 76,
                    Type = 0,
                    EggType = 3,
                    Probability = 1,
                    Star = 5,
                    Price = 5000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_MummyRed",
                    DescriptionKey = string.Empty
                });
            }
            // MummyYellow, ID 77, ends the mummy set.
            if (!dataDictionary.ContainsKey(CostumeCategory.MummyYellow))
            {
                dataDictionary.Add(CostumeCategory.MummyYellow, new CostumeData
                {
                    ID = 77,
                    Type = 0,
                    EggType = 3,
                    Probability = 1,
                    Star = 5,
                    Price = 5000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_MummyYellow",
                    DescriptionKey = string.Empty
                });
            }
            // VampireBlack, ID 78, begins three vampire records.
            if (!dataDictionary.ContainsKey(CostumeCategory.VampireBlack))
            {
                dataDictionary.Add(CostumeCategory.VampireBlack, new CostumeData
                {
                    ID = 78,
                    Type = 0,
                    EggType = 3,
                    Probability = 1,
                    Star = 5,
                    Price = 5000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_VampireBlack",
                    DescriptionKey = string.Empty
                });
            }
            // VampireWhite, ID 79, keeps Star 5 and Price 5000.
            if (!dataDictionary.ContainsKey(CostumeCategory.VampireWhite))
            {
                dataDictionary.Add(CostumeCategory.VampireWhite, new CostumeData
                {
                    ID = 79,
                    Type = 0,
                    EggType = 3,
                    Probability = 1,
                    Star = 5,
                    Price = 5000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_VampireWhite",
                    DescriptionKey = string.Empty
                });
            }
            // VampireYellow, ID 80, ends the vampire set.
            if (!dataDictionary.ContainsKey(CostumeCategory.VampireYellow))
            {
                dataDictionary.Add(CostumeCategory.VampireYellow, new CostumeData
                {
                    ID = 80,
                    Type = 0,
                    EggType = 3,
                    Probability = 1,
                    Star = 5,
                    Price = 5000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_VampireYellow",
                    DescriptionKey = string.Empty
                });
            }
            // MaidPink, ID 81, begins three maid records.
            if (!dataDictionary.ContainsKey(CostumeCategory.MaidPink))
            {
                dataDictionary.Add(CostumeCategory.MaidPink, new CostumeData
                {
                    ID = 81,
                    Type = 0,
                    EggType = 3,
                    Probability = 1,
                    Star = 5,
                    Price = 5000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_MaidPink",
                    DescriptionKey = string.Empty
                });
            }
            // MaidBrown, ID 82, matches MaidPink.
            if (!dataDictionary.ContainsKey(CostumeCategory.MaidBrown))
            {
                dataDictionary.Add(CostumeCategory.MaidBrown, new CostumeData
                {
                    ID = 82,
                    Type = 0,
                    EggType = 3,
                    Probability = 1,
                    Star = 5,
                    Price = 5000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_MaidBrown",
                    DescriptionKey = string.Empty
                });
            }
            // MaidBlonde, ID 83, ends the maid set.
            if (!dataDictionary.ContainsKey(CostumeCategory.MaidBlonde))
            {
                dataDictionary.Add(CostumeCategory.MaidBlonde, new CostumeData
                {
                    ID = 83,
                    Type = 0,
                    EggType = 3,
                    Probability = 1,
                    Star = 5,
                    Price = 5000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_MaidBlonde",
                    DescriptionKey = string.Empty
                });
            }
            // WitchPink, ID 84, begins the last three records of the EggType 3 block.
            if (!dataDictionary.ContainsKey(CostumeCategory.WitchPink))
            {
                dataDictionary.Add(CostumeCategory.WitchPink, new CostumeData
                {
                    ID = 84,
                    Type = 0,
                    EggType = 3,
                    Probability = 1,
                    Star = 5,
                    Price = 5000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_WitchPink",
                    DescriptionKey = string.Empty
                });
            }
            // WitchBlack, ID 85, repeats the same values.
            if (!dataDictionary.ContainsKey(CostumeCategory.WitchBlack))
            {
                dataDictionary.Add(CostumeCategory.WitchBlack, new CostumeData
                {
                    ID = 85,
                    Type = 0,
                    EggType = 3,
                    Probability = 1,
                    Star = 5,
                    Price = 5000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_WitchBlack",
                    DescriptionKey = string.Empty
                });
            }
            // WitchGreen, ID 86, closes the fifteen-record EggType 3 block.
            if (!dataDictionary.ContainsKey(CostumeCategory.WitchGreen))
            {
                dataDictionary.Add(CostumeCategory.WitchGreen, new CostumeData
                {
                    ID = 86,
                    Type = 0,
                    EggType = 3,
                    Probability = 1,
                    Star = 5,
                    Price = 5000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_WitchGreen",
                    DescriptionKey = string.Empty
                });
            }

            // IDs 87 to 89 (MoonWhite, MoonYellow, Ghost) are Type 0 with EggType 4, Probability
            // 2, Star 10 and Price 10000, which is 10 times 1000.
            if (!dataDictionary.ContainsKey(CostumeCategory.MoonWhite))
            {
                dataDictionary.Add(CostumeCategory.MoonWhite, new CostumeData
                {
                    ID = 87,
                    Type = 0,
                    EggType = 4,
                    Probability = 2,
                    Star = 10,
                    Price = 10000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_MoonWhite",
                    DescriptionKey = string.Empty
                });
            }
            // MoonYellow, ID 88, matches MoonWhite.
            if (!dataDictionary.ContainsKey(CostumeCategory.MoonYellow))
            {
                dataDictionary.Add(CostumeCategory.MoonYellow, new CostumeData
                {
                    ID = 88,
                    Type = 0,
                    EggType = 4,
                    Probability = 2,
                    Star = 10,
                    Price = 10000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_MoonYellow",
                    DescriptionKey = string.Empty
                });
            }
            // Ghost, ID 89, ends the EggType 4 Type 0 trio.
            if (!dataDictionary.ContainsKey(CostumeCategory.Ghost))
            {
                dataDictionary.Add(CostumeCategory.Ghost, new CostumeData
                {
                    ID = 89,
                    Type = 0,
                    EggType = 4,
                    Probability = 2,
                    Star = 10,
                    Price = 10000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_Ghost",
                    DescriptionKey = string.Empty
                });
            }

            // Frankenstein, ID 90, is the only Type 0 record with EggType 5. It has Probability 3,
            // Star 20 and Price 20000, the largest Price in the table.
            if (!dataDictionary.ContainsKey(CostumeCategory.Frankenstein))
            {
                dataDictionary.Add(CostumeCategory.Frankenstein, new CostumeData
                {
                    ID = 90,
                    Type = 0,
                    EggType = 5,
                    Probability = 3,
                    Star = 20,
                    Price = 20000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_Frankenstein",
                    DescriptionKey = string.Empty
                });
            }
            // Skull, ID 91, is Type 2 with EggType 4 and Star 25. It shares EggType 4 with the
            // Moon and Ghost records, but its Price is 0.
            if (!dataDictionary.ContainsKey(CostumeCategory.Skull))
            {
                dataDictionary.Add(CostumeCategory.Skull, new CostumeData
                {
                    ID = 91,
                    Type = 2,
                    EggType = 4,
                    Probability = 0,
                    Star = 25,
                    Price = 0,
                    PriceKey = "PRICE_NONE",
                    NameKey = "COSTUMENAME_Skull",
                    DescriptionKey = string.Empty
                });
            }
            // GrimReaper, ID 92, is Type 2 with EggType 5, the same EggType as Frankenstein, and
            // Star 50.
            if (!dataDictionary.ContainsKey(CostumeCategory.GrimReaper))
            {
                dataDictionary.Add(CostumeCategory.GrimReaper, new CostumeData
                {
                    ID = 92,
                    Type = 2,
                    EggType = 5,
                    Probability = 0,
                    Star = 50,
                    Price = 0,
                    PriceKey = "PRICE_NONE",
                    NameKey = "COSTUMENAME_GrimReaper",
                    DescriptionKey = string.Empty
                });
            }
            // Pumpkin, ID 93, is Type 2 with EggType 4 and Star 5.
            if (!dataDictionary.ContainsKey(CostumeCategory.Pumpkin))
            {
                dataDictionary.Add(CostumeCategory.Pumpkin, new CostumeData
                {
                    ID = 93,
                    Type = 2,
                    EggType = 4,
                    Probability = 0,
                    Star = 5,
                    Price = 0,
                    PriceKey = "PRICE_NONE",
                    NameKey = "COSTUMENAME_Pumpkin",
                    DescriptionKey = string.Empty
                });
            }
            // Aries through Pisces, IDs 94 to 105, are twelve Type 2 records with EggType 2 whose
            // Star rises by 5 per record: Aries 5, Taurus 10, and so on up to Pisces at 5 times
            // 12, which is 60.
            if (!dataDictionary.ContainsKey(CostumeCategory.Aries))
            {
                dataDictionary.Add(CostumeCategory.Aries, new CostumeData
                {
                    ID = 94,
                    Type = 2,
                    EggType = 2,
                    Probability = 0,
                    Star = 5,
                    Price = 0,
                    PriceKey = "PRICE_NONE",
                    NameKey = "COSTUMENAME_Aries",
                    DescriptionKey = string.Empty
                });
            }
            // Taurus, ID 95, Star 10.
            if (!dataDictionary.ContainsKey(CostumeCategory.Taurus))
            {
                dataDictionary.Add(CostumeCategory.Taurus, new CostumeData
                {
                    ID = 95,
                    Type = 2,
                    EggType = 2,
                    Probability = 0,
                    Star = 10,
                    Price = 0,
                    PriceKey = "PRICE_NONE",
                    NameKey = "COSTUMENAME_Taurus",
                    DescriptionKey = string.Empty
                });
            }
            // Gemini, ID 96, Star 15.
            if (!dataDictionary.ContainsKey(CostumeCategory.Gemini))
            {
                dataDictionary.Add(CostumeCategory.Gemini, new CostumeData
                {
                    ID = 96,
                    Type = 2,
                    EggType = 2,
                    Probability = 0,
                    Star = 15,
                    Price = 0,
                    PriceKey = "PRICE_NONE",
                    NameKey = "COSTUMENAME_Gemini",
                    DescriptionKey = string.Empty
                });
            }
            // Cancer, ID 97, Star 20.
            if (!dataDictionary.ContainsKey(CostumeCategory.Cancer))
            {
                dataDictionary.Add(CostumeCategory.Cancer, new CostumeData
                {
                    ID = 97,
                    Type = 2,
                    EggType = 2,
                    Probability = 0,
                    Star = 20,
                    Price = 0,
                    PriceKey = "PRICE_NONE",
                    NameKey = "COSTUMENAME_Cancer",
                    DescriptionKey = string.Empty
                });
            }
            // Leo, ID 98, Star 25.
            if (!dataDictionary.ContainsKey(CostumeCategory.Leo))
            {
                dataDictionary.Add(CostumeCategory.Leo, new CostumeData
                {
                    ID = 98,
                    Type = 2,
                    EggType = 2,
                    Probability = 0,
                    Star = 25,
                    Price = 0,
                    PriceKey = "PRICE_NONE",
                    NameKey = "COSTUMENAME_Leo",
                    DescriptionKey = string.Empty
                });
            }
            // Virgo, ID 99, Star 30.
            if (!dataDictionary.ContainsKey(CostumeCategory.Virgo))
            {
                dataDictionary.Add(CostumeCategory.Virgo, new CostumeData
                {
                    ID = 99,
                    Type = 2,
                    EggType = 2,
                    Probability = 0,
                    Star = 30,
                    Price = 0,
                    PriceKey = "PRICE_NONE",
                    NameKey = "COSTUMENAME_Virgo",
                    DescriptionKey = string.Empty
                });
            }
            // Libra, ID 100, Star 35; IDs reach three digits here, and the sequence continues
            // unchanged.
            if (!dataDictionary.ContainsKey(CostumeCategory.Libra))
            {
                dataDictionary.Add(CostumeCategory.Libra, new CostumeData
                {
                    ID = 100,
                    Type = 2,
                    EggType = 2,
                    Probability = 0,
                    Star = 35,
                    Price = 0,
                    PriceKey = "PRICE_NONE",
                    NameKey = "COSTUMENAME_Libra",
                    DescriptionKey = string.Empty
                });
            }
            // Scorpio, ID 101, Star 40.
            if (!dataDictionary.ContainsKey(CostumeCategory.Scorpio))
            {
                dataDictionary.Add(CostumeCategory.Scorpio, new CostumeData
                {
                    ID = 101,
                    Type = 2,
                    EggType = 2,
                    Probability = 0,
                    Star = 40,
                    Price = 0,
                    PriceKey = "PRICE_NONE",
                    NameKey = "COSTUMENAME_Scorpio",
                    DescriptionKey = string.Empty
                });
            }
            // Sagittarius, ID 102, Star 45.
            if (!dataDictionary.ContainsKey(CostumeCategory.Sagittarius))
            {
                dataDictionary.Add(CostumeCategory.Sagittarius, new CostumeData
                {
                    ID = 102,
                    Type = 2,
                    EggType = 2,
                    Probability = 0,
                    Star = 45,
                    Price = 0,
                    PriceKey = "PRICE_NONE",
                    NameKey = "COSTUMENAME_Sagittarius",
                    DescriptionKey = string.Empty
                });
            }
            // Capricornus, ID 103, Star 50. Its NameKey is COSTUMENAME_Capricorn, which is not the
            // category member name, so code that builds name keys from the member name will not
            // produce this string.
            if (!dataDictionary.ContainsKey(CostumeCategory.Capricornus))
            {
                dataDictionary.Add(CostumeCategory.Capricornus, new CostumeData
                {
                    ID = 103,
                    Type = 2,
                    EggType = 2,
                    Probability = 0,
                    Star = 50,
                    Price = 0,
                    PriceKey = "PRICE_NONE",
                    NameKey = "COSTUMENAME_Capricorn",
                    DescriptionKey = string.Empty
                });
            }
            // Aquarius, ID 104, Star 55.
            if (!dataDictionary.ContainsKey(CostumeCategory.Aquarius))
            {
                dataDictionary.Add(CostumeCategory.Aquarius, new CostumeData
                {
                    ID = 104,
                    Type = 2,
                    EggType = 2,
                    Probability = 0,
                    Star = 55,
                    Price = 0,
                    PriceKey = "PRICE_NONE",
                    NameKey = "COSTUMENAME_Aquarius",
                    DescriptionKey = string.Empty
                });
            }
            // Pisces, ID 105, Star 60, ends the twelve-record run.
            if (!dataDictionary.ContainsKey(CostumeCategory.Pisces))
            {
                dataDictionary.Add(CostumeCategory.Pisces, new CostumeData
                {
                    ID = 105,
                    Type = 2,
                    EggType = 2,
                    Probability = 0,
                    Star = 60,
                    Price = 0,
                    PriceKey = "PRICE_NONE",
                    NameKey = "COSTUMENAME_Pisces",
                    DescriptionKey = string.Empty
                });
            }

            // IDs 106 to 114 are nine Type 0 records with EggType 6, Probability 1, Star 3 and
            // Price 3000. They share Star and Price with Mother's block but have a different
            // EggType and Probability.
            if (!dataDictionary.ContainsKey(CostumeCategory.WinterYellow))
            {
                dataDictionary.Add(CostumeCategory.WinterYellow, new CostumeData
                {
                    ID = 106,
                    Type = 0,
                    EggType = 6,
                    Probability = 1,
                    Star = 3,
                    Price = 3000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_WinterYellow",
                    DescriptionKey = string.Empty
                });
            }
            // WinterRed, ID 107, repeats WinterYellow's values.
            if (!dataDictionary.ContainsKey(CostumeCategory.WinterRed))
            {
                dataDictionary.Add(CostumeCategory.WinterRed, new CostumeData
                {
                    ID = 107,
                    Type = 0,
                    EggType = 6,
                    Probability = 1,
                    Star = 3,
                    Price = 3000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_WinterRed",
                    DescriptionKey = string.Empty
                });
            }
            // WinterOrange, ID 108, keeps Star 3 and Price 3000.
            if (!dataDictionary.ContainsKey(CostumeCategory.WinterOrange))
            {
                dataDictionary.Add(CostumeCategory.WinterOrange, new CostumeData
                {
                    ID = 108,
                    Type = 0,
                    EggType = 6,
                    Probability = 1,
                    Star = 3,
                    Price = 3000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_WinterOrange",
                    DescriptionKey = string.Empty
                });
            }
            // WinterGreen, ID 109, continues the EggType 6 block.
            if (!dataDictionary.ContainsKey(CostumeCategory.WinterGreen))
            {
                dataDictionary.Add(CostumeCategory.WinterGreen, new CostumeData
                {
                    ID = 109,
                    Type = 0,
                    EggType = 6,
                    Probability = 1,
                    Star = 3,
                    Price = 3000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_WinterGreen",
                    DescriptionKey = string.Empty
                });
            }
            // WinterBlue, ID 110, follows the same layout.
            if (!dataDictionary.ContainsKey(CostumeCategory.WinterBlue))
            {
                dataDictionary.Add(CostumeCategory.WinterBlue, new CostumeData
                {
                    ID = 110,
                    Type = 0,
                    EggType = 6,
                    Probability = 1,
                    Star = 3,
                    Price = 3000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_WinterBlue",
                    DescriptionKey = string.Empty
                });
            }
            // WinterNavy, ID 111, continues unchanged.
            if (!dataDictionary.ContainsKey(CostumeCategory.WinterNavy))
            {
                dataDictionary.Add(CostumeCategory.WinterNavy, new CostumeData
                {
                    ID = 111,
                    Type = 0,
                    EggType = 6,
                    Probability = 1,
                    Star = 3,
                    Price = 3000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_WinterNavy",
                    DescriptionKey = string.Empty
                });
            }
            // WinterViolet, ID 112, keeps Probability 1.
            if (!dataDictionary.ContainsKey(CostumeCategory.WinterViolet))
            {
                dataDictionary.Add(CostumeCategory.WinterViolet, new CostumeData
                {
                    ID = 112,
                    Type = 0,
                    EggType = 6,
                    Probability = 1,
                    Star = 3,
                    Price = 3000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_WinterViolet",
                    DescriptionKey = string.Empty
                });
            }
            // WinterPink, ID 113, is the second-to-last Winter record.
            if (!dataDictionary.ContainsKey(CostumeCategory.WinterPink))
            {
                dataDictionary.Add(CostumeCategory.WinterPink, new CostumeData
                {
                    ID = 113,
                    Type = 0,
                    EggType = 6,
                    Probability = 1,
                    Star = 3,
                    Price = 3000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_WinterPink",
                    DescriptionKey = string.Empty
                });
            }
            // WinterBlack, ID 114, closes the nine-record EggType 6 block.
            if (!dataDictionary.ContainsKey(CostumeCategory.WinterBlack))
            {
                dataDictionary.Add(CostumeCategory.WinterBlack, new CostumeData
                {
                    ID = 114,
                    Type = 0,
                    EggType = 6,
                    Probability = 1,
                    Star = 3,
                    Price = 3000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_WinterBlack",
                    DescriptionKey = string.Empty
                });
            }


            // The last run, IDs 115 to 125, mixes Type 2 and Type 0 records under EggTypes 7 and
            // 8. Santa, ID 115, is Type 2 with EggType 8 and Star 15.
            if (!dataDictionary.ContainsKey(CostumeCategory.Santa))
            {
                dataDictionary.Add(CostumeCategory.Santa, new CostumeData
                {
                    ID = 115,
                    Type = 2,
                    EggType = 8,
                    Probability = 0,
                    Star = 15,
                    Price = 0,
                    PriceKey = "PRICE_NONE",
                    NameKey = "COSTUMENAME_Santa",
                    DescriptionKey = string.Empty
                });
            }
            // Present through ChristmasBlock, IDs 116 to 121, are six Type 0 records with EggType
            // 7, Probability 2, Star 7 and Price 7000, which is 7 times 1000.
            if (!dataDictionary.ContainsKey(CostumeCategory.Present))
            {
                dataDictionary.Add(CostumeCategory.Present, new CostumeData
                {
                    ID = 116,
                    Type = 0,
                    EggType = 7,
                    Probability = 2,
                    Star = 7,
                    Price = 7000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_Present",
                    DescriptionKey = string.Empty
                });
            }
            // Wine, ID 117, repeats Present's values.
            if (!dataDictionary.ContainsKey(CostumeCategory.Wine))
            {
                dataDictionary.Add(CostumeCategory.Wine, new CostumeData
                {
                    ID = 117,
                    Type = 0,
                    EggType = 7,
                    Probability = 2,
                    Star = 7,
                    Price = 7000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_Wine",
                    DescriptionKey = string.Empty
                });
            }
            // WaterMelonJuice, ID 118, keeps Star 7 and Price 7000.
            if (!dataDictionary.ContainsKey(CostumeCategory.WaterMelonJuice))
            {
                dataDictionary.Add(CostumeCategory.WaterMelonJuice, new CostumeData
                {
                    ID = 118,
                    Type = 0,
                    EggType = 7,
                    Probability = 2,
                    Star = 7,
                    Price = 7000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_WaterMelonJuice",
                    DescriptionKey = string.Empty
                });
            }
            // VinChaud, ID 119, continues the EggType 7 block.
            if (!dataDictionary.ContainsKey(CostumeCategory.VinChaud))
            {
                dataDictionary.Add(CostumeCategory.VinChaud, new CostumeData
                {
                    ID = 119,
                    Type = 0,
                    EggType = 7,
                    Probability = 2,
                    Star = 7,
                    Price = 7000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_VinChaud",
                    DescriptionKey = string.Empty
                });
            }
            // Turkey, ID 120, follows the same layout.
            if (!dataDictionary.ContainsKey(CostumeCategory.Turkey))
            {
                dataDictionary.Add(CostumeCategory.Turkey, new CostumeData
                {
                    ID = 120,
                    Type = 0,
                    EggType = 7,
                    Probability = 2,
                    Star = 7,
                    Price = 7000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_Turkey",
                    DescriptionKey = string.Empty
                });
            }
            // ChristmasBlock, ID 121, closes the six-record EggType 7 block.
            if (!dataDictionary.ContainsKey(CostumeCategory.ChristmasBlock))
            {
                dataDictionary.Add(CostumeCategory.ChristmasBlock, new CostumeData
                {
                    ID = 121,
                    Type = 0,
                    EggType = 7,
                    Probability = 2,
                    Star = 7,
                    Price = 7000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_ChristmasBlock",
                    DescriptionKey = string.Empty
                });
            }
            // SnowBall, Snowman and SantaGiftBag, IDs 122 to 124, are Type 0 with EggType 8,
            // Probability 3, Star 10 and Price 10000. They share EggType 8 with Santa and Rudolph,
            // which are Type 2.
            if (!dataDictionary.ContainsKey(CostumeCategory.SnowBall))
            {
                dataDictionary.Add(CostumeCategory.SnowBall, new CostumeData
                {
                    ID = 122,
                    Type = 0,
                    EggType = 8,
                    Probability = 3,
                    Star = 10,
                    Price = 10000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_SnowBall",
                    DescriptionKey = string.Empty
                });
            }
            // Snowman, ID 123, repeats SnowBall's values.
            if (!dataDictionary.ContainsKey(CostumeCategory.Snowman))
            {
                dataDictionary.Add(CostumeCategory.Snowman, new CostumeData
                {
                    ID = 123,
                    Type = 0,
                    EggType = 8,
                    Probability = 3,
                    Star = 10,
                    Price = 10000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_Snowman",
                    DescriptionKey = string.Empty
                });
            }
            // SantaGiftBag, ID 124, ends the EggType 8 Type 0 trio.
            if (!dataDictionary.ContainsKey(CostumeCategory.SantaGiftBag))
            {
                dataDictionary.Add(CostumeCategory.SantaGiftBag, new CostumeData
                {
                    ID = 124,
                    Type = 0,
                    EggType = 8,
                    Probability = 3,
                    Star = 10,
                    Price = 10000,
                    PriceKey = "PRICE_Buy",
                    NameKey = "COSTUMENAME_SantaGiftBag",
                    DescriptionKey = string.Empty
                });
            }
            // Rudolph, ID 125, is the last record, so Load builds 126 records in all, IDs 0 to
            // 125. It is Type 2 with EggType 8 and Star 10; a new record would take the next free
            // ID.
            if (!dataDictionary.ContainsKey(CostumeCategory.Rudolph))
            {
                dataDictionary.Add(CostumeCategory.Rudolph, new CostumeData
                {
                    ID = 125,
                    Type = 2,
                    EggType = 8,
                    Probability = 0,
                    Star = 10,
                    Price = 0,
                    PriceKey = "PRICE_NONE",
                    NameKey = "COSTUMENAME_Rudolph",
                    DescriptionKey = string.Empty
                });
            }
        }
    }
}
