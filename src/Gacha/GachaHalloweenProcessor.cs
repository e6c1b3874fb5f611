/*
 * Fills the Halloween machine's draw pools. When the base Awake runs, Push sorts each listed
 * costume into the rank list for its Probability tier, and GetItem draws from those lists when
 * this component sits on the Halloween machine button.
 */
using UnityEngine;

namespace RunawayDuffy
{
    public class GachaHalloweenProcessor : GachaProcessor
    {
        protected override void PourItems()
        {
            Push(CostumeCategory.ZombieGreen);
            Push(CostumeCategory.ZombieRed);
            Push(CostumeCategory.ZombieWhite);
            Push(CostumeCategory.MummyBlack);
            Push(CostumeCategory.MummyRed);
            Push(CostumeCategory.MummyYellow);
            Push(CostumeCategory.VampireBlack);
            Push(CostumeCategory.VampireWhite);
            Push(CostumeCategory.VampireYellow);
            Push(CostumeCategory.MaidPink);
            Push(CostumeCategory.MaidBrown);
            Push(CostumeCategory.MaidBlonde);
            Push(CostumeCategory.WitchPink);
            Push(CostumeCategory.WitchBlack);
            Push(CostumeCategory.WitchGreen);
            Push(CostumeCategory.MoonWhite);
            Push(CostumeCategory.MoonYellow);
            Push(CostumeCategory.Ghost);
            Push(CostumeCategory.Frankenstein);
        }
    }
}
