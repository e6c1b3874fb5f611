/*
 * Base for the per-machine costume pools and the shared price rules. On Awake it loads the costume
 * database and calls the subclass's PourItems, whose Push calls sort costumes into three tier
 * lists. GetItem then picks a tier from a random point and a costume uniformly within that tier.
 * IsEnoughCoin and the cost constants are static and are used by the machine button and the
 * incubation screen.
 */
using UnityEngine;
using SoldeTro;
using System.Collections.Generic;

namespace RunawayDuffy
{
    public abstract class GachaProcessor : MonoBehaviour
    {
        public const int DEFAULT_COST = 100;
        public const int WINTER_COST = 300;
        public const int HALLOWEEN_COST = 500;

        /// <summary>
        /// Tier chances of 60%, 39% and 1% are laid out back to back on 0 to 1. For example, 0.75
        /// lands in [0.6, 0.99) and so picks tier 2.
        /// </summary>
        private const float PROBABILITY_RANK1 = 0.6f;
        private const float PROBABILITY_RANK2 = 0.39f;
        private const float PROBABILITY_RANK3 = 0.01f;

        /// <summary>
        /// Any machine type without a case counts as unaffordable.
        /// </summary>
        public static bool IsEnoughCoin(GachaMachineType type = GachaMachineType.Default)
        {
            switch (type)
            {
                case GachaMachineType.Default:
                    if (LocalFileSystem<FileSystem, GameData>.FileData.Coin >= DEFAULT_COST)
                        return true;
                    break;

                case GachaMachineType.Winter:
                    if (LocalFileSystem<FileSystem, GameData>.FileData.Coin >= WINTER_COST)
                        return true;
                    break;

                case GachaMachineType.Halloween:
                    if (LocalFileSystem<FileSystem, GameData>.FileData.Coin >= HALLOWEEN_COST)
                        return true;
                    break;
            }
            return false;
        }

        private List<CostumeCategory> candidateRank1List = new List<CostumeCategory>();
        private List<CostumeCategory> candidateRank2List = new List<CostumeCategory>();
        private List<CostumeCategory> candidateRank3List = new List<CostumeCategory>();

        public int TotalProbability
        {
            get;
            set;
        }

        public CostumeCategory GetItem()
        {
            // Each call reseeds the shared UnityEngine.Random from the system tick count, so later
            // Random calls anywhere also follow this seed.
            Random.InitState(System.Environment.TickCount);
            float point = Random.value;
            if (point >= 0 && point < PROBABILITY_RANK1)
            {
                return GetItemRank1();
            }
            else if (point >= PROBABILITY_RANK1 && point < (PROBABILITY_RANK1 + PROBABILITY_RANK2))
            {
                return GetItemRank2();
            }
            else if (point >= (PROBABILITY_RANK1 + PROBABILITY_RANK2) && point < (PROBABILITY_RANK1 + PROBABILITY_RANK2 + PROBABILITY_RANK3))
            {
                return GetItemRank3();
            }
            else
            {
                // Random.value can return 1.0, which lies outside all three ranges and yields
                // Duffy.
                return CostumeCategory.Duffy;
            }
        }

        public CostumeCategory GetItemRank1()
        {
            // The integer Random.Range excludes its upper bound, so the index stays inside the
            // list. A tier with no costumes makes this indexing throw.
            return candidateRank1List[Random.Range(0, candidateRank1List.Count)];

        }

        public CostumeCategory GetItemRank2()
        {
            return candidateRank2List[Random.Range(0, candidateRank2List.Count)];
        }

        public CostumeCategory GetItemRank3()
        {
            return candidateRank3List[Random.Range(0, candidateRank3List.Count)];
        }

        public void Push(CostumeCategory costume)
        {
            CostumeData data = CostumeDatabase.Select(costume);
            // This needs CostumeDatabase.Load to have run already, which Awake does before
            // PourItems.
            if (data.Probability == 1)
            {
                candidateRank1List.Add(costume);
            }
            else if (data.Probability == 2)
            {
                candidateRank2List.Add(costume);
            }
            else if (data.Probability == 3)
            {
                candidateRank3List.Add(costume);
            }
        }

        protected abstract void PourItems();

        private void Awake()
        {
            CostumeDatabase.Load();
            PourItems();
        }
    }
}
