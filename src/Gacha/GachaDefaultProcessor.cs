/*
 * Fills the default machine's draw pools. The base class Awake loads the costume database and then
 * calls PourItems once; each Push looks up a costume's tier and appends it to the rank-1, rank-2
 * or rank-3 list that GetItem later draws from. Clever is not pushed here, because
 * GachaMachineButton hands it out as the first default draw instead.
 */
using UnityEngine;

namespace RunawayDuffy
{
    public class GachaDefaultProcessor : GachaProcessor
    {
        /// <summary>
        /// The order of these calls does not change the odds. GetItem first picks a tier with its
        /// fixed chance, then picks one entry of that tier uniformly. For example, if ten of these
        /// costumes are tier 1, each comes out with 0.6 / 10 = 6% per draw. A costume whose
        /// Probability is not 1, 2 or 3 ends up in no list.
        /// </summary>
        protected override void PourItems()
        {
            Push(CostumeCategory.Red);
            Push(CostumeCategory.Orange);
            Push(CostumeCategory.Green);
            Push(CostumeCategory.Blue);
            Push(CostumeCategory.Navy);
            Push(CostumeCategory.Violet);
            Push(CostumeCategory.Pink);
            Push(CostumeCategory.Black);
            Push(CostumeCategory.CakeSkewer);
            Push(CostumeCategory.CakeStrawberry);
            Push(CostumeCategory.CandyOrange);
            Push(CostumeCategory.ChickenFried);
            Push(CostumeCategory.ChickenSmoked);
            Push(CostumeCategory.CoconutBrown);
            Push(CostumeCategory.CoconutGreen);
            Push(CostumeCategory.CurriedRice);
            Push(CostumeCategory.Daikon);
            Push(CostumeCategory.DeepFriedShrimp);
            Push(CostumeCategory.DrinkBeer);
            Push(CostumeCategory.DrinkCola);
            Push(CostumeCategory.Gimbap);
            Push(CostumeCategory.Hotdog);
            Push(CostumeCategory.MacaroonChoco);
            Push(CostumeCategory.MacaroonStrawberry);
            Push(CostumeCategory.MintCottonCandy);
            Push(CostumeCategory.PinkLollipop);
            Push(CostumeCategory.RiceBall);
            Push(CostumeCategory.Pizza);
            Push(CostumeCategory.SoupChicken);
            Push(CostumeCategory.SoupEgg);
            Push(CostumeCategory.Takoyaki);
            Push(CostumeCategory.SushiEgg);
            Push(CostumeCategory.SushiSalmon);
            Push(CostumeCategory.Hoppang);
            Push(CostumeCategory.Square);
            Push(CostumeCategory.PotionBlue);
            Push(CostumeCategory.PotionRed);
            Push(CostumeCategory.SoccerBall);
            Push(CostumeCategory.Bomb);
            Push(CostumeCategory.OfficeLady);
            Push(CostumeCategory.OfficeMan);
            Push(CostumeCategory.GangBlack);
            Push(CostumeCategory.GangGreen);
            Push(CostumeCategory.GangPink);
            Push(CostumeCategory.Retro);
            Push(CostumeCategory.PenPineapple);
            Push(CostumeCategory.PenApple);
            Push(CostumeCategory.Mother);
            Push(CostumeCategory.Coin);
            Push(CostumeCategory.CrystalBall);
            Push(CostumeCategory.Block);
            Push(CostumeCategory.BlockForest);
            Push(CostumeCategory.BlockGolden);
        }

    }
}
