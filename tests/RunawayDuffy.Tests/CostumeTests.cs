/*
 * Tests the costume list, wearing, buying, the gacha machines and the timed present. Most tests
 * boot a Session to the Title, edit the shared save through Session.Save, and jump into a scene
 * with its static Call method. They then step frames with Do and RunUntil and assert on the save,
 * the current scene and objects found by name. The present tests write the PlayerPrefs timer
 * directly, which puts the last present hours in the past.
 */
using System;
using System.Linq;
using RunawayDuffy.Host;
using SoldeTro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

namespace RunawayDuffy.Tests
{
    public class CostumeTests
    {
        /// <summary>Boots, puts coins (and more) in the save and opens the costume list from the Lobby, as its costume button does.</summary>
        private static Session Costumes(int coins, Action<GameData> save = null, CostumeCategory worn = CostumeCategory.Duffy)
        {
            Session game = new Session();
            Assert.True(game.RunUntil(SceneCategory.Title, 10f));
            // The coins and the other save edits are made before CallCostume, so the list opens on
            // this save. worn picks the costume and scene the list opens on, and Lobby is where
            // Back returns.
            Session.Save.Coin = coins;
            save?.Invoke(Session.Save);
            LoadingCostumeControl.CallCostume(worn, SceneCategory.Lobby);
            return game;
        }

        /// <summary>Swipes the costume list n items to the right, one swipe a scroll.</summary>
        private static void Next(Session game, int n)
        {
            for (int i = 0; i < n; i++)
            {
                // A drag of -10 moves the list one item to the right, and the 0.2 s wait lets each
                // scroll settle before the next drag.
                game.Do("drag CostumeSelector -10", "wait 0.2");
            }
        }

        private static string TextOf(string name)
        {
            // The label sits on a child of the named object, so the Text is searched among its
            // children.
            return Game.Find(name).GetComponentInChildren<Text>().text;
        }

        private static void NoExceptions(Session game)
        {
            // Any log line containing Exception fails the test, including ones logged by scene
            // scripts rather than by assertions.
            Assert.DoesNotContain(game.Log, line => line.Contains("Exception"));
        }

        #region Wear
        [Fact]
        public void WearingAnUnlockedCostumeSavesItAndTheLobbyShowsIt()
        {
            // Red is unlocked in the save; five swipes from the worn Duffy bring the list to it,
            // and the shown text must include the position 2 / 72.
            Session game = Costumes(0, save => save.Costumes.SetUnlock(true, (int)CostumeCategory.Red));
            Assert.True(game.RunUntil(SceneCategory.Costume, 5f));
            game.Do("wait 0.5");
            Next(game, 5);
            Assert.Contains("2 / 72", Game.Show());

            game.Do("click Wear", "wait 0.5");

            // Wear saves the costume and sets the next scene to Lobby right away; the Lobby load
            // then finishes within 2 s and its CostumeLoader shows Red.
            Assert.Equal((int)CostumeCategory.Red, Session.Save.CurrentCostume);
            Assert.Equal(SceneCategory.Lobby, SoldeTro.SceneManager.Scene);
            Assert.True(game.RunUntil(SceneCategory.Lobby, 2f));
            Assert.Equal(CostumeCategory.Red, Object.FindObjectOfType<CostumeLoader>().Costume);
        }

        [Fact]
        public void TheListOpensOnTheWornCostumesSceneShowsLockStateAndGoesBackToTheLobby()
        {
            // Wearing MummyRed makes the list open in the CostumeHalloween scene, not the plain
            // Costume scene.
            Session game = Costumes(0, null, CostumeCategory.MummyRed);
            Assert.True(game.RunUntil(SceneCategory.CostumeHalloween, 5f));
            game.Do("wait 0.5");

            // MummyRed is locked and costs 5000, so with 0 coins Buy is shown but disabled and
            // there is no Wear button.
            Assert.Equal("5000", TextOf("Buy"));
            Assert.False(Game.Find("Buy").GetComponent<Button>().interactable);
            Assert.Null(Game.Find("Wear"));
            // Seventeen swipes on, the costume shows a Lock instead of Buy and hides its name as
            // ???.
            Next(game, 17);
            Assert.NotNull(Game.Find("Lock"));
            Assert.Null(Game.Find("Buy"));
            Assert.Contains("Name: ???", Game.Show());
            game.Do("click Back", "wait 0.5");
            Assert.Equal(SceneCategory.Lobby, SoldeTro.SceneManager.Scene);
            NoExceptions(game);
        }

        [Fact]
        public void AnImageDescribedCostumeShowsItsImageWithoutTheInformationText()
        {
            Session game = Costumes(0, null, CostumeCategory.TV);
            Assert.True(game.RunUntil(SceneCategory.Costume, 5f));
            game.Do("wait 0.5");

            // The TV costume is described by the DescTV image, and the ItemInformation text is
            // absent.
            Assert.NotNull(Game.Find("DescTV"));
            Assert.Null(Game.Find("ItemInformation"));
        }
        #endregion

        #region Buy
        [Fact]
        public void BuyingACostumeSpendsItsPriceAndTheEggUnlocksIt()
        {
            // 1500 coins against Red's price of 1000 leaves 500 after the purchase.
            Session game = Costumes(1500);
            Assert.True(game.RunUntil(SceneCategory.Costume, 5f));
            game.Do("wait 0.5");
            Next(game, 5);
            Assert.Equal("1000", TextOf("Buy"));

            game.Do("click Buy");

            // The price is taken as soon as Incubation starts. The unlock and the single Star are
            // checked once the hatch shows Back, and back in the list Red now offers Wear.
            Assert.True(game.RunUntil(SceneCategory.Incubation, 2f));
            Assert.Equal(500, Session.Save.Coin);
            Assert.True(game.RunUntil(() => Game.Find("Back") != null, 8f));
            Assert.True(Session.Save.Costumes.GetUnlock((int)CostumeCategory.Red));
            Assert.Equal(1, Session.Save.Star);
            game.Do("click Back");
            Assert.True(game.RunUntil(SceneCategory.Costume, 3f));
            game.Do("wait 0.5");
            Assert.NotNull(Game.Find("Wear"));
            NoExceptions(game);
        }

        [Fact]
        public void BuyingWithoutEnoughCoinsChangesNothing()
        {
            // 999 is one coin under Red's 1000: the click leaves coins, unlock and scene as they
            // were.
            Session game = Costumes(999);
            Assert.True(game.RunUntil(SceneCategory.Costume, 5f));
            game.Do("wait 0.5");
            Next(game, 5);
            game.Do("click Buy", "wait 1");

            Assert.Equal(999, Session.Save.Coin);
            Assert.False(Session.Save.Costumes.GetUnlock((int)CostumeCategory.Red));
            Assert.Equal(SceneCategory.Costume, game.Scene);
        }
        #endregion

        #region Gacha
        [Fact]
        public void TheFirstDrawOfTheDefaultMachineSpendsItsPriceAndGivesClever()
        {
            // With TutorialGacha set, the Gacha scene is entered, left with Back and entered again
            // before the draw.
            Session game = Costumes(150, save => save.TutorialGacha = true);
            Assert.True(game.RunUntil(SceneCategory.Costume, 5f));
            game.Do("wait 0.5", "click GachaButton");
            Assert.True(game.RunUntil(SceneCategory.Gacha, 2f));
            game.Do("wait 0.5", "click Back");
            Assert.True(game.RunUntil(SceneCategory.Costume, 3f));
            game.Do("wait 0.5", "click GachaButton");
            Assert.True(game.RunUntil(SceneCategory.Gacha, 2f));

            // The default machine takes 100 of the 150 coins, and this first draw gives Clever.
            // Its hatch ends on Wear with no Back button.
            game.Do("wait 0.5", "click DefaultMachine");

            Assert.True(game.RunUntil(SceneCategory.Incubation, 6f));
            Assert.Equal(50, Session.Save.Coin);
            Assert.Equal(CostumeCategory.Clever, IncubationControl.Costume);
            Assert.True(Session.Save.Costumes.GetUnlock((int)CostumeCategory.Clever));
            Assert.True(game.RunUntil(() => Game.Find("Wear") != null, 8f));
            Assert.Null(Game.Find("Back"));
            NoExceptions(game);
        }

        [Fact]
        public void EachMachineChargesItsPriceAndDrawsFromItsOwnPool()
        {
            // Clever starts unlocked; CallGachaMachine opens the machines directly with Costume as
            // the scene to return to.
            Session game = Costumes(1000, save => save.Costumes.SetUnlock(true, (int)CostumeCategory.Clever));
            GachaCanvasControl.CallGachaMachine(SceneCategory.Costume);
            Assert.True(game.RunUntil(SceneCategory.Gacha, 3f));
            game.Do("wait 0.5");
            Assert.Equal("300", TextOf("WinterMachine"));

            // WinterMachine is clicked twice a second apart, yet only one 300 charge is taken
            // (1000 → 700).
            game.Do("click WinterMachine", "wait 1", "click WinterMachine");

            Assert.True(game.RunUntil(SceneCategory.Incubation, 6f));
            Assert.Equal(700, Session.Save.Coin);
            // The draw falls within the Winter range WinterYellow to SantaGiftBag, but not on
            // Santa.
            Assert.InRange((int)IncubationControl.Costume, (int)CostumeCategory.WinterYellow, (int)CostumeCategory.SantaGiftBag);
            Assert.NotEqual(CostumeCategory.Santa, IncubationControl.Costume);
        }

        [Fact]
        public void AMachineWithoutEnoughCoinsDrawsNothing()
        {
            // 99 coins is under the default machine's 100: after 6 s the scene is still Gacha and
            // the coins are unchanged.
            Session game = Costumes(99);
            GachaCanvasControl.CallGachaMachine(SceneCategory.Costume);
            Assert.True(game.RunUntil(SceneCategory.Gacha, 3f));
            game.Do("wait 0.5", "click DefaultMachine", "wait 6");

            Assert.Equal(SceneCategory.Gacha, game.Scene);
            Assert.Equal(99, Session.Save.Coin);
        }

        [Theory]
        [InlineData(typeof(GachaDefaultProcessor), CostumeCategory.Red, CostumeCategory.BlockGolden)]
        [InlineData(typeof(GachaHalloweenProcessor), CostumeCategory.ZombieGreen, CostumeCategory.Frankenstein)]
        [InlineData(typeof(GachaWinterProcessor), CostumeCategory.WinterYellow, CostumeCategory.SantaGiftBag)]
        public void EachRankDrawsOnlyTheMachinesCostumesOfThatRarity(Type processorType, CostumeCategory first, CostumeCategory last)
        {
            // A Session is created for its setup only; the processor runs on a fresh GameObject
            // without any scene being driven.
            new Session();
            GachaProcessor processor = (GachaProcessor)new GameObject("Machine").AddComponent(processorType);
            // Index rank - 1 picks the draw method for ranks 1 to 3.
            Func<CostumeCategory>[] ranks = { processor.GetItemRank1, processor.GetItemRank2, processor.GetItemRank3 };
            for (int rank = 1; rank <= 3; rank++)
            {
                // Fifty draws per rank. Each one must have Probability equal to the rank, Type 0,
                // and fall inside the machine's costume range.
                foreach (CostumeCategory costume in Enumerable.Range(0, 50).Select(_ => ranks[rank - 1]()))
                {
                    CostumeData data = CostumeDatabase.Select(costume);
                    Assert.Equal(rank, data.Probability);
                    Assert.Equal(0, data.Type);
                    Assert.InRange((int)costume, (int)first, (int)last);
                }
            }
        }

        [Fact]
        public void TheWayBackFromGachaAndPresentLeadsToTheResultTheyCameFrom()
        {
            Session game = Costumes(0, save => save.TutorialGacha = true);
            // Gacha and then Present are opened with Result as their origin, and each Back must
            // land on Result again.
            GachaCanvasControl.CallGachaMachine(SceneCategory.Result);
            Assert.True(game.RunUntil(SceneCategory.Gacha, 3f));
            game.Do("wait 0.5", "click Back", "wait 1");
            Assert.Equal(SceneCategory.Result, SoldeTro.SceneManager.Scene);

            PresentControl.CallPresent(SceneCategory.Result);
            Assert.True(game.RunUntil(SceneCategory.Present, 3f));
            game.Do("click Present", "wait 2", "click Back", "wait 1");
            Assert.Equal(SceneCategory.Result, SoldeTro.SceneManager.Scene);
        }
        #endregion

        #region Present
        private static void PresentTakenAgo(TimeSpan ago)
        {
            // The timer is stored as DateTime.ToString() of now minus ago; the present tests read
            // their elapsed time from this value.
            PlayerPrefs.SetString("GameData.PresentTimer", (DateTime.Now - ago).ToString());
        }

        [Fact]
        public void ThePresentGivesCoinsOnceThenShowsItsCountdown()
        {
            // The last present was 7 hours ago, so it is due when the Present scene opens.
            Session game = Costumes(100, save => save.TutorialPresent = true);
            PresentTakenAgo(TimeSpan.FromHours(7));
            Assert.True(game.RunUntil(SceneCategory.Costume, 5f));
            game.Do("wait 0.5", "click PresentButton");
            Assert.True(game.RunUntil(SceneCategory.Present, 2f));

            // Two clicks pay only once: 100 coins plus a present of 150–499 lands in 250–599, and
            // GetCoins shows the amount added.
            game.Do("click Present", "click Present", "wait 2");

            Assert.InRange(Session.Save.Coin, 250, 599);
            Assert.Equal((Session.Save.Coin - 100).ToString(), TextOf("GetCoins"));
            game.Do("click Back");
            Assert.True(game.RunUntil(SceneCategory.Costume, 3f));
            game.Do("wait 1.5");
            // After Back and 1.5 s, the button counts down from six hours and reads 05:59:5x.
            Assert.StartsWith("05:59:5", TextOf("PresentButtonTime"));
            int coins = Session.Save.Coin;
            // A click while the countdown runs leaves the scene on Costume and the coins
            // unchanged.
            game.Do("click PresentButton", "wait 2");
            Assert.Equal(SceneCategory.Costume, game.Scene);
            Assert.Equal(coins, Session.Save.Coin);
            NoExceptions(game);
        }

        [Fact]
        public void ThePresentComesBackAfterSixHours()
        {
            new Session();
            // 5 h 59 m is not yet due and 6 h 0 m 2 s is, which puts the limit at six hours.
            PresentTakenAgo(new TimeSpan(5, 59, 0));
            Assert.False(PresentControl.IsTimeOver());
            PresentTakenAgo(new TimeSpan(6, 0, 2));
            Assert.True(PresentControl.IsTimeOver());

            int coins = Session.Save.Coin;
            // GetPresent adds 150–499 coins to the save and restarts the timer, so it is no longer
            // due and 359–360 minutes remain.
            int present = PresentControl.GetPresent();

            Assert.InRange(present, 150, 499);
            Assert.Equal(coins + present, Session.Save.Coin);
            Assert.False(PresentControl.IsTimeOver());
            Assert.InRange(PresentControl.LastTime.TotalMinutes, 359, 360);
        }
        #endregion
    }
}
