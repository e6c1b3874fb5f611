/*
 * Fills the winter machine's draw pools. When the base Awake runs, Push sorts each listed costume
 * into the rank list for its Probability tier, and GetItem draws from those lists for the winter
 * machine.
 */
using UnityEngine;

namespace RunawayDuffy
{
    public class GachaWinterProcessor : GachaProcessor
    {
        protected override void PourItems()
        {
            Push(CostumeCategory.WinterBlack);
            Push(CostumeCategory.WinterBlue);
            Push(CostumeCategory.WinterGreen);
            Push(CostumeCategory.WinterNavy);
            Push(CostumeCategory.WinterOrange);
            Push(CostumeCategory.WinterPink);
            Push(CostumeCategory.WinterRed);
            Push(CostumeCategory.WinterViolet);
            Push(CostumeCategory.WinterYellow);
            Push(CostumeCategory.Present);
            Push(CostumeCategory.Wine);
            Push(CostumeCategory.WaterMelonJuice);
            Push(CostumeCategory.VinChaud);
            Push(CostumeCategory.Turkey);
            Push(CostumeCategory.ChristmasBlock);
            Push(CostumeCategory.SnowBall);
            Push(CostumeCategory.Snowman);
            Push(CostumeCategory.SantaGiftBag);
        }
    }
}
