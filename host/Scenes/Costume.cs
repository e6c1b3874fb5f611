/*
 * Builds the costume-loading scene, the four costume scenes, the gacha machines, the egg opening
 * and the present scene. Each starts with the camera and a control canvas, then hangs child
 * objects with the names and fields its control reads, and wires buttons to that control's
 * methods. The four costume scenes differ only in the inclusive range of costume ids that
 * CostumeScene turns into selector items. Helpers at the end make the shared pieces: the coin
 * panel, the nine hidden eggs, localised texts, labelled buttons, hidden images, the children of
 * action buttons, and sound prefabs.
 */
using System.Collections.Generic;
using SoldeTro;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;
using static RunawayDuffy.Host.Build;

namespace RunawayDuffy.Host
{
    /// <summary>The costume scenes, the prize machines (gacha), the egg opening (incubation) and the free present.</summary>
    public static partial class Scenes
    {
        /// <summary>
        /// The loading scene has a single inactive "Loading..." message and a spinner object under
        /// its control.
        /// </summary>
        [Scene((int)SceneCategory.LoadingCostume)]
        private static void LoadingCostume()
        {
            MainCamera();
            LoadingCostumeControl control = Control<LoadingCostumeControl>();
            // The message Label is made with false, so it starts inactive; the field holds an
            // array with that one object.
            Set(control, "loadingMessages", new[] { Label("LoadingMessage", control.transform, "Loading...", false).gameObject });
            Set(control, "loadingSpriteTransform", Ui("Spinner", control.transform).transform);
        }

        // The item ranges: every costume id in one scene (LoadingCostumeControl picks the scene by the worn costume's id).
        [Scene((int)SceneCategory.Costume)]
        private static void Costume() { CostumeScene(CostumeCategory.Duffy, CostumeCategory.Millionaire); }

        /// <summary>
        /// Both ends of each range are included, because CostumeScene's loop runs from `from` up to
        /// and including `to`.
        /// </summary>
        [Scene((int)SceneCategory.CostumeHalloween)]
        private static void CostumeHalloween() { CostumeScene(CostumeCategory.ZombieGreen, CostumeCategory.Pumpkin); }

        [Scene((int)SceneCategory.CostumeConstellation)]
        private static void CostumeConstellation() { CostumeScene(CostumeCategory.Aries, CostumeCategory.Pisces); }

        [Scene((int)SceneCategory.CostumeFrozen)]
        private static void CostumeFrozen() { CostumeScene(CostumeCategory.WinterYellow, CostumeCategory.Rudolph); }

        /// <summary>A costume scene: the tabs, the coins, the selector with an item per costume, its buttons and the gacha/present/TV buttons.</summary>
        private static void CostumeScene(CostumeCategory from, CostumeCategory to)
        {
            MainCamera();
            CostumeCanvasControl canvas = Control<CostumeCanvasControl>();
            Transform root = canvas.transform;
            // numberOfCoins gets the Text inside the panel from CostumeCoins, its "Coins" label.
            Set(canvas, "numberOfCoins", CostumeCoins(root).GetComponentInChildren<Text>());
            Set(canvas, "bottomPanelRectTransform", Ui("BottomPanel", root).GetComponent<RectTransform>());
            CostumeButton("Back", root, canvas.OnClickButtonBack);
            CostumeButton("TabCostume", root, canvas.OnClickButtonCostume);
            CostumeButton("TabConstellation", root, canvas.OnClickButtonCostumeConstellation);
            CostumeButton("TabHalloween", root, canvas.OnClickButtonCostumeHalloween);
            CostumeButton("TabFrozen", root, canvas.OnClickButtonCostumeFrozen);

            GameObject selectorObject = Ui("CostumeSelector", root);
            // One jump effect and one jump sound are shared by every item in the scene, and the
            // same effect serves as the perfect-jump effect.
            GameObject jumpEffect = Prefab("JumpEffect");
            jumpEffect.AddComponent<ParticleSystem>();
            GameObject jumpSound = CostumeSound("JumpSound");
            // One selector button per id in the range. Aries..Pisces, for example, gives one item
            // per sign. Each button is named by casting the id back to CostumeCategory.
            for (int i = (int)from; i <= (int)to; i++)
            {
                GameObject item = Button(((CostumeCategory)i).ToString(), selectorObject.transform).gameObject;
                Add<SkeletonGraphic>(Ui("Costume", item.transform));
                Add<Image>(Ui("Block", item.transform));
                Add<LanguageString>(Label("Name", item.transform).gameObject);
                // The State text is read from the save's unlock flag while the scene is being
                // built.
                Label("State", item.transform, LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(i) ? "unlocked" : "locked");
                Add<CostumeAsset>(item, ("jumpEffect", jumpEffect), ("perfectJumpEffect", jumpEffect), ("jumpSound", jumpSound));
                Add<CostumeItem>(item);
            }

            Button buy = Button("Buy", root);
            Label("Price", buy.transform);
            Add<Image>(Ui("Icon", buy.transform));
            // These three buttons get no handler yet because their handlers are methods of the
            // selector, which does not exist until the next statement.
            GameObject wear = CostumeButton("Wear", root, null), purchase = CostumeButton("Purchase", root, null), locked = CostumeButton("Lock", root, null);
            // The selector gets its id range, the counter label, the slide sound, three costume
            // and two block materials, the four buttons, two localised texts, and three hidden
            // description images.
            CostumeSelector selector = Add<CostumeSelector>(selectorObject,
                ("costumeFrom", from), ("costumeTo", to),
                ("costumeCounter", Label("Counter", root)),
                ("slideSound", CostumeSound("SlideSound")),
                ("costumeMaterials", new[] { new Material(), new Material(), new Material() }),
                ("blockMaterials", new[] { new Material(), new Material() }),
                ("playButton", wear), ("buyButton", buy.gameObject), ("purchaseButton", purchase), ("lockButton", locked),
                ("cannotWinPrizeText", CostumeText("CannotWinPrize", root, "TitleLobby_String_01")),
                ("itemInformationText", CostumeText("ItemInformation", root, null)),
                ("itemDescImages", new[] { CostumeImage("DescTV", root), CostumeImage("DescMechanic", root), CostumeImage("DescGold", root) }));
            // The buttons are wired only now that the selector exists.
            buy.onClick.AddListener(selector.OnClickButtonBuy);
            wear.GetComponent<Button>().onClick.AddListener(selector.OnClickButtonPlay);
            purchase.GetComponent<Button>().onClick.AddListener(selector.OnClickButtonPurchase);
            locked.GetComponent<Button>().onClick.AddListener(selector.OnClickButtonLock);

            // The gacha action is kept because the TV button's UnityAdButton receives it in its
            // gachaButtonAction field.
            GachaButtonAction gacha = Add<GachaButtonAction>(CostumeAction(Button("GachaButton", root).gameObject));
            Add<PresentButtonAction>(CostumeAction(Button("PresentButton", root).gameObject));
            Add<UnityAdButton>(CostumeAction(Button("TVButton", root).gameObject), ("gachaButtonAction", gacha));
            Add<CoinRainControl>(Obj("CoinRain", root));
        }

        [Scene((int)SceneCategory.Gacha)]
        private static void Gacha()
        {
            MainCamera();
            GachaCanvasControl control = Control<GachaCanvasControl>();
            Transform root = control.transform;
            GameObject coins = CostumeCoins(root);
            Set(control, "coinPanel", coins);
            // returnButton holds the Back button already wired to the control's own back handler.
            Set(control, "returnButton", CostumeButton("Back", root, control.OnClickButtonBack));
            Set(control, "eggBalls", CostumeEggs(root));

            GameObject selectorObject = Ui("GachaSelector", root);
            List<GameObject> machines = new List<GameObject>();
            // Three machines in a fixed order: Default, Halloween, Winter. GachaSelector receives
            // them in that order.
            foreach (GachaMachineType type in new[] { GachaMachineType.Default, GachaMachineType.Halloween, GachaMachineType.Winter })
            {
                GameObject machine = Button(type + "Machine", selectorObject.transform).gameObject;
                Label(type + "Price", machine.transform);
                Add<SkeletonGraphic>(Ui("Machine", machine.transform));
                // Each machine gets the processor matching its type; Winter is the remaining case.
                if (type == GachaMachineType.Default) Add<GachaDefaultProcessor>(machine);
                else if (type == GachaMachineType.Halloween) Add<GachaHalloweenProcessor>(machine);
                else Add<GachaWinterProcessor>(machine);
                // Every machine button shares the same coin panel.
                Add<GachaMachineButton>(machine, ("gachaMachineType", type), ("coinPanel", coins));
                machines.Add(machine);
            }
            Add<GachaSelector>(selectorObject, ("machineButtons", machines));
        }

        [Scene((int)SceneCategory.Incubation)]
        private static void Incubation()
        {
            MainCamera();
            IncubationControl control = Control<IncubationControl>();
            Transform root = control.transform;
            GameObject costume = Ui("Costume", root);
            Add<CostumeLoader>(costume);
            GameObject star = Ui("CostumeStar", root);
            Label("Stars", star.transform);
            // The star panel and most of the buttons below start inactive (the false argument),
            // leaving the costume and its star showing.
            GameObject starPanel = Ui("StarPanel", root, false);
            Label("Star", starPanel.transform);
            Add<StarPanelControl>(starPanel);
            GameObject coins = CostumeCoins(root);
            // The coin panel is built like the others and then hidden.
            coins.SetActive(false);
            GameObject flyingStar = Prefab("FlyingStar");
            // The flying star prefab gets a RectTransform so it can be placed as a UI object.
            flyingStar.AddComponent<RectTransform>();
            Set(control, "eggBalls", CostumeEggs(root));
            Set(control, "costumes", costume);
            Set(control, "costumeName", CostumeText("CostumeName", root, null, false));
            Set(control, "costumeStar", star);
            Set(control, "newTag", Label("New", root, "NEW", false).gameObject);
            Set(control, "playButton", CostumeButton("Wear", root, control.OnSelectCostume, false));
            Set(control, "returnButton", CostumeButton("Back", root, control.OnExitIncubation, false));
            Set(control, "gachaButton", CostumeButton("Gacha", root, control.OnClickButtonGachaMachine, false));
            Set(control, "shareButton", CostumeButton("Share", root, null, false));
            Set(control, "coinPanel", coins);
            Set(control, "starPanel", starPanel);
            Set(control, "flyingStar", flyingStar);
        }

        [Scene((int)SceneCategory.Present)]
        private static void Present()
        {
            MainCamera();
            Transform root = Control<PresentControl>().transform;
            GameObject getCoin = Ui("GetCoinPanel", root);
            // The get-coin panel starts at zero scale, so it shows nothing until its scale
            // changes.
            getCoin.transform.localScale = Vector3.zero;
            Label("GetCoins", getCoin.transform);
            GameObject coins = Ui("CoinPanel", root, false);
            Label("Coins", coins.transform);
            PresentCanvasControl canvas = Add<PresentCanvasControl>(Ui("PresentCanvas", root),
                ("getCoinPanel", getCoin.GetComponent<RectTransform>()),
                ("coinPanel", coins),
                ("waitingMessage", CostumeText("WaitingMessage", root, "Present_Message", false)));
            // The Present button is kept in no field; only its click handler links it to the
            // canvas control.
            CostumeButton("Present", root, canvas.OnPlayPresent);
            // Back and Gacha are stored in fields and start inactive.
            Set(canvas, "returnButton", CostumeButton("Back", root, canvas.OnReturnPreviousScene, false));
            Set(canvas, "gachaButton", CostumeButton("Gacha", root, canvas.OnClickButtonGacha, false));
        }

        /// <summary>A coin panel showing the save's coins in its child Text (CountCoins parses it).</summary>
        private static GameObject CostumeCoins(Transform parent)
        {
            GameObject panel = Ui("CoinPanel", parent);
            // The label starts at "0".
            Label("Coins", panel.transform, "0");
            Add<CoinPanelControl>(panel);
            return panel;
        }

        /// <summary>The egg balls by EggCategory (0..8), hidden, each with its two halves.</summary>
        private static GameObject[] CostumeEggs(Transform parent)
        {
            // Nine slots, one per EggCategory value 0..8. Index i holds the egg named after
            // (EggCategory)i, so a category's value is its index.
            GameObject[] eggs = new GameObject[9];
            for (int i = 0; i < eggs.Length; i++)
            {
                eggs[i] = Ui(((EggCategory)i).ToString(), parent, false);
                Ui("LeftBall", eggs[i].transform);
                Ui("RightBall", eggs[i].transform);
            }
            return eggs;
        }

        /// <summary>A localised text (LanguageString with that key).</summary>
        private static GameObject CostumeText(string name, Transform parent, string key, bool active = true)
        {
            // The text starts empty. The key may be null, as it is for ItemInformation and
            // CostumeName.
            GameObject go = Label(name, parent, "", active).gameObject;
            Add<LanguageString>(go, ("stringKey", key));
            return go;
        }

        /// <summary>A button with its name as its label, so that `show` lists it.</summary>
        private static GameObject CostumeButton(string name, Transform parent, UnityEngine.Events.UnityAction onClick, bool active = true)
        {
            // When onClick is null the button gets no handler; the caller wires it later, as
            // CostumeScene does.
            Button button = Button(name, parent, onClick, active);
            Label(name + "Label", button.transform, name);
            return button.gameObject;
        }

        private static GameObject CostumeImage(string name, Transform parent)
        {
            // Description images start inactive.
            GameObject go = Ui(name, parent, false);
            Add<Image>(go);
            return go;
        }

        /// <summary>A ButtonAction's children: the remaining-time Text and the SkeletonGraphic it animates.</summary>
        private static GameObject CostumeAction(GameObject button)
        {
            // The children are added in this order: the "<name>Time" text, the Graphic skeleton,
            // then the "<name>Label" text carrying the button's name.
            Label(button.name + "Time", button.transform);
            Add<SkeletonGraphic>(Ui("Graphic", button.transform));
            Label(button.name + "Label", button.transform, button.name);
            return button;
        }

        private static GameObject CostumeSound(string name)
        {
            GameObject sound = Prefab(name);
            // Each sound prefab gets a 0.1 s blank clip.
            sound.AddComponent<AudioSource>().clip = AudioClip.Create(name, 0.1f);
            return sound;
        }
    }
}
