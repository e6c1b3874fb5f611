/*
 * Builds the Lobby scene and serves the costume prefabs requested from Resources. Lobby takes the
 * LobbyControl and wires its buttons to that control's handlers. For the no-ads button and the two
 * mode canvases it reuses the objects already held in the control's fields. It then adds the Duffy
 * panel, the story canvas with its stage buttons and quest panel, and the challenge canvas with
 * the game buttons and the ranker. CostumeResource checks a path against CostumeCategory, builds
 * the prefab once and keeps it in the resources dictionary, so later requests get the same object.
 * PopUpClip sends OnExitPopUpAnimation once a second of frame time has passed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using SoldeTro;
using Spine.Unity;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using static RunawayDuffy.Host.Build;

namespace RunawayDuffy.Host
{
    /// <summary>The Lobby (story and challenge canvases, the Duffy panel, the menus) and the costume prefabs of the Resources folder.</summary>
    public static partial class Scenes
    {
        /// <summary>
        /// The cache is keyed by the full resource path, for example
        /// "SkeletonGraphic/CG000_Default".
        /// </summary>
        private static readonly Dictionary<string, GameObject> resources = new Dictionary<string, GameObject>();

        [Scene((int)SceneCategory.Lobby)]
        private static void Lobby()
        {
            MainCamera();
            LobbyControl lobby = Control<LobbyControl>("Lobby");
            Transform root = lobby.transform;
            // The Costume button carries a finger guide for the LobbyCostumeButton condition.
            Guide(Button("Costume", root, lobby.OnClickButtonCostume).transform, FingerGuideControl.ConditionType.LobbyCostumeButton);
            Button("Setting", root, lobby.OnClickButtonSetting);
            Button("StoryReplay", root, lobby.OnClickButtonStoryReplay);
            // The no-ads button is the object already in LobbyControl's noAdsButton field, so the
            // control and the scene share that one object.
            GameObject noAds = Reused(lobby, "noAdsButton", "NoAds");
            Add<Image>(noAds);
            Add<Button>(noAds).onClick.AddListener(lobby.OnClickButtonNoAds);
            PlayServiceMenu(lobby);
            GameObject coins = Ui("CoinPanel", root);
            Label("Coin", coins.transform);
            Add<CoinPanelControl>(coins);
            DuffyPanel(root);
            StoryCanvas(lobby);
            ChallengeCanvas(lobby);
        }

        /// <summary>The blank a LobbyControl field got, renamed and made a UI object (the scene's own object in that field).</summary>
        private static GameObject Reused(Component control, string field, string name)
        {
            // The field must already hold a GameObject. A null field makes the cast yield null and
            // the rename fail.
            GameObject go = (GameObject)Get(control, field);
            go.name = name;
            // The RectTransform makes the reused object a UI object, like those made by Ui.
            go.AddComponent<RectTransform>();
            return go;
        }

        /// <summary>A finger guide on a button, shown until its condition is done.</summary>
        private static void Guide(Transform button, FingerGuideControl.ConditionType condition)
        {
            GameObject guide = Ui("FingerGuide", button);
            Add<Image>(guide);
            Add<FingerGuideControl>(guide, ("condition", condition));
        }

        /// <summary>The play-service button that opens the achievement and leaderboard buttons.</summary>
        private static void PlayServiceMenu(LobbyControl lobby)
        {
            Button menu = Button("PlayService", lobby.transform);
            // The menu button has its own AudioSource with a 0.1 s blank clip.
            menu.gameObject.AddComponent<AudioSource>().clip = AudioClip.Create("PlayService", 0.1f);
            List<UIMove> moves = new List<UIMove>();
            // Five name and handler pairs. Each becomes a child button with a 0.2 s move-in
            // animation, and UIMoveParent gets all five animations in this order.
            foreach ((string name, UnityAction click) in new (string, UnityAction)[]
            {
                ("Achievement", lobby.OnClickButtonAchievement), ("LeaderboardStar", lobby.OnClickButtonLeaderboardStar),
                ("LeaderboardMountain", lobby.OnClickButtonLeaderboardMountain), ("LeaderboardCliff", lobby.OnClickButtonLeaderboardCliff),
                ("LeaderboardBird", lobby.OnClickButtonLeaderboardBird),
            })
            {
                Button item = Button(name, menu.transform, click);
                moves.Add(Add<UIAnimMoveIn>(item.gameObject, ("duration", 0.2f)));
            }
            Add<UIMoveParent>(menu.gameObject, ("uiAnimMoves", moves));
        }

        /// <summary>Duffy in his costume on the blocks; a tap on him ("Duffy") may pop coins.</summary>
        private static void DuffyPanel(Transform root)
        {
            GameObject panel = Ui("DuffyPanel", root);
            GameObject costumes = Ui("Costumes", panel.transform);
            Add<CostumeLoader>(costumes);
            // The combo text prefab carries a RectTransform, a Text, the combo control with one
            // hit sound, and PopUpClip.
            GameObject comboText = Prefab("ComboText");
            comboText.AddComponent<RectTransform>();
            comboText.AddComponent<Text>();
            Add<DuffyHitComboControl>(comboText, ("hitSounds", new[] { AudioClip.Create("Hit", 0.2f) }));
            Add<PopUpClip>(comboText);
            // The Duffy panel control gets two perfect-coin positions, two side blocks, three base
            // blocks, the combo text prefab and three effect prefabs.
            DuffyPanelControl control = Add<DuffyPanelControl>(panel, ("costumes", costumes),
                ("perfectCoinPos", new[] { new Vector2(0, -40), new Vector2(0, 20) }),
                ("sideblocks", Enumerable.Range(0, 2).Select(i => Ui("SideBlock" + i, panel.transform)).ToArray()),
                ("baseblocks", Enumerable.Range(0, 3).Select(i => Ui("BaseBlock" + i, panel.transform)).ToArray()),
                ("comboText", comboText), ("hitEffect", Effect("HitEffect")), ("coinEffect", Effect("CoinEffect")),
                ("manyCoinEffect", Effect("ManyCoinEffect")));
            // The Duffy button is made after the control so that OnHitDuffy can be its handler.
            Button("Duffy", panel.transform, control.OnHitDuffy);
        }

        /// <summary>The combo text's pop-up animation clip: its end event calls OnExitPopUpAnimation.</summary>
        private sealed class PopUpClip : MonoBehaviour
        {
            private float time;

            private void Update()
            {
                // time accumulates frame time. With 0.25 s frames, for example, the sum reaches 1
                // on the fourth Update and the message is sent there.
                if ((time += Time.deltaTime) >= 1f)
                {
                    SendMessage("OnExitPopUpAnimation");
                }
            }
        }

        /// <summary>A particle effect prefab.</summary>
        private static GameObject Effect(string name)
        {
            GameObject effect = Prefab(name);
            // Each effect prefab is a fresh object with a ParticleSystem.
            effect.AddComponent<ParticleSystem>();
            return effect;
        }

        /// <summary>The story canvas: the mode button, the 52 stage buttons and the quest panel.</summary>
        private static void StoryCanvas(LobbyControl lobby)
        {
            // The story canvas reuses the modeStoryCanvas field's object. Its ChallengeMode button
            // carries ModeStoryControl and a LobbyModeButton finger guide.
            GameObject canvas = ModeCanvas(lobby, "modeStoryCanvas", "ModeStoryCanvas");
            Button mode = ModeButton("ChallengeMode", canvas.transform);
            mode.onClick.AddListener(Add<ModeStoryControl>(mode.gameObject).OnClickButtonModeStory);
            Guide(mode.transform, FingerGuideControl.ConditionType.LobbyModeButton);

            GameObject selector = Ui("StageSelector", canvas.transform);
            // Range(1, LENGTH) yields 1 through LENGTH, so the buttons are named Stage_1 up to
            // Stage_LENGTH in list order.
            List<StageNumber> stages = Enumerable.Range(1, ForestStageLoader.LENGTH).Select(n => StageButton(n, selector.transform)).ToList();
            // StageSelector also gets a separate StageNumber prefab that holds only a
            // RectTransform.
            GameObject prefab = Prefab("StageNumber");
            prefab.AddComponent<RectTransform>();
            Add<StageSelector>(selector, ("stageNumberPrefab", prefab), ("stageNumberList", stages));
            // The selector moves in from 720 units below over 0.3 s.
            Add<UIAnimMoveIn>(selector, ("duration", 0.3f), ("start", new Vector2(0, -720)));

            GameObject quest = Ui("QuestPanel", canvas.transform);
            // The quest control gets the reset-time label, the "Quest!" ready text, the DogBee
            // skeleton and two on/off materials.
            Add<QuestControl>(quest, ("questResetTime", Label("QuestTime", quest.transform)), ("questReadyText", Label("QuestReady", quest.transform, "Quest!")),
                ("dogbee", Add<SkeletonGraphic>(Ui("DogBee", quest.transform))), ("onOffMaterials", new[] { new Material(), new Material() }));
        }

        /// <summary>A stage button as StageSelector holds it: number, rank panel with three stars, quest icon, focus back.</summary>
        private static StageNumber StageButton(int n, Transform selector)
        {
            Button button = Button("Stage_" + n, selector);
            Transform t = button.transform;
            GameObject back = Ui("Back", t);
            Add<Image>(back);
            Text number = Label("Number", t, n.ToString());
            Text rank = Label("Rank", t, "☆☆☆");
            // The three Star labels are children of the Rank text, so hiding the rank panel also
            // hides them.
            GameObject[] stars = Enumerable.Range(0, 3).Select(i => Label("Star", rank.transform, "★").gameObject).ToArray();
            GameObject quest = Ui("QuestIcon", t);
            Add<SkeletonGraphic>(quest);
            // StageNumber sits on the button itself, and its fields point at the children made
            // above.
            return Add<StageNumber>(button.gameObject, ("rankPanel", rank.gameObject), ("numberText", number), ("stars", stars), ("questIcon", quest), ("stageBack", back));
        }

        /// <summary>The challenge canvas: the mode button, the game selector with the three challenges and "coming soon", the ranker.</summary>
        private static void ChallengeCanvas(LobbyControl lobby)
        {
            GameObject canvas = ModeCanvas(lobby, "modeChallengeCanvas", "ModeChallengeCanvas");
            Button mode = ModeButton("StoryMode", canvas.transform);
            mode.onClick.AddListener(Add<ModeChallengeControl>(mode.gameObject).OnClickButtonModeStory);

            GameObject selector = Ui("GameSelector", canvas.transform);
            // Four entries in display order: Mountain unlocks at stage 8, Cliff at 16, Bird Forest
            // at 24, and the not-ready button comes last.
            GameObject[] games =
            {
                Challenge<ChallengeMountainControl>("Mountain", selector.transform, 8),
                Challenge<ChallengeCliffControl>("Cliff", selector.transform, 16),
                Challenge<ChallengeBirdForestControl>("BirdForest", selector.transform, 24),
                Add<ChallengeNotReadyControl>(Button("NotReady", selector.transform).gameObject).gameObject,
            };
            Add<GameSelector>(selector, ("gameButtons", games));
            Add<UIAnimMoveIn>(selector, ("duration", 0.3f), ("start", new Vector2(0, -720)));

            GameObject ranker = Ui("Ranker", canvas.transform);
            Label("ID", ranker.transform);
            Label("Score", ranker.transform);
            Add<UIAnimScaleIdle>(Ui("Crown", ranker.transform), ("duration", 0.5f), ("maxScale", Vector3.one * 1.1f));
            // Only Cliff and Bird Forest get leaderboard buttons in the ranker.
            GameObject[] boards = { Button("RankCliff", ranker.transform).gameObject, Button("RankBirdForest", ranker.transform).gameObject };
            Add<RankerManager>(ranker, ("log", Label("Log", ranker.transform)), ("leaderBoardButtons", boards));
        }

        /// <summary>A challenge button: the record (a Text inside) shows once open, the unlock stage (a Text with a lock image) until then.</summary>
        private static GameObject Challenge<T>(string name, Transform selector, int unlockStage) where T : MonoBehaviour
        {
            Button button = Button(name, selector);
            // The record container holds the Record text. The unlock label reads "Stage <n>"
            // (Mountain, for example, shows "Stage 8") and carries a Lock image.
            GameObject record = Ui(name + "Record", button.transform);
            Label("Record", record.transform);
            Text unlock = Label(name + "Unlock", button.transform, "Stage " + unlockStage);
            Add<Image>(Ui("Lock", unlock.transform));
            Add<SkeletonGraphic>(Ui("Skeleton", button.transform));
            // GetComponentInChildren finds the Skeleton child's SkeletonGraphic, the only one
            // under this button.
            Add<T>(button.gameObject, ("record", record), ("unlockStage", unlock.gameObject), ("buttonSkeletonGraphic", button.GetComponentInChildren<SkeletonGraphic>()));
            return button.gameObject;
        }

        /// <summary>A mode canvas (the LobbyControl field's object) that takes pointer events.</summary>
        private static GameObject ModeCanvas(LobbyControl lobby, string field, string name)
        {
            // Reuses the LobbyControl field's object. The Canvas and GraphicRaycaster let it take
            // pointer events as its own canvas.
            GameObject canvas = Reused(lobby, field, name);
            Add<Canvas>(canvas);
            Add<GraphicRaycaster>(canvas);
            return canvas;
        }

        /// <summary>The mode switch button: scales in when pressed; its icon pulses when the canvas comes in.</summary>
        private static Button ModeButton(string name, Transform canvas)
        {
            Button mode = Button(name, canvas);
            // The mode button scales in from 0.8 over 0.2 s, and its Icon child pulses up to 1.1
            // over 0.5 s.
            Add<UIAnimScaleIn>(mode.gameObject, ("duration", 0.2f), ("initialScale", Vector3.one * 0.8f));
            Add<UIAnimScaleIdle>(Ui("Icon", mode.transform), ("duration", 0.5f), ("maxScale", Vector3.one * 1.1f));
            return mode;
        }

        /// <summary>
        /// The costume prefabs of the Resources folder, blank art: "SkeletonAnimation/C000_Default" (a SkeletonAnimation with its
        /// CostumeAsset: jump effects and sound) and "SkeletonGraphic/CG000_Default" (a UI SkeletonGraphic). Null for any other path.
        /// </summary>
        private static UnityEngine.Object CostumeResource(string path)
        {
            // A cached prefab that Unity reports as null, because it was destroyed, is rebuilt
            // instead of returned.
            if (resources.TryGetValue(path, out GameObject cached) && cached != null)
            {
                return cached;
            }
            // Group 1 is the folder prefix, group 2 the three-digit id and group 3 the costume
            // name. "SkeletonAnimation/C000_Default" is accepted only if Default parses as a
            // CostumeCategory whose value is 0.
            Match match = Regex.Match(path, @"^(SkeletonAnimation/C|SkeletonGraphic/CG)(\d{3})_(\w+)$");
            if (!match.Success || !Enum.TryParse(match.Groups[3].Value, out CostumeCategory costume) || (int)costume != int.Parse(match.Groups[2].Value))
            {
                return null;
            }
            // The prefab is named after the part following the slash, for example "C000_Default".
            GameObject prefab = Prefab(path.Substring(path.IndexOf('/') + 1));
            if (match.Groups[1].Value == "SkeletonGraphic/CG")
            {
                // Graphic prefabs are UI objects: a RectTransform and a SkeletonGraphic, with no
                // effects or sound.
                prefab.AddComponent<RectTransform>();
                Add<SkeletonGraphic>(prefab);
            }
            else
            {
                // Animation prefabs get a renderer, a SkeletonAnimation, and their own jump sound
                // and two effect prefabs, made fresh for each path.
                Add<MeshRenderer>(prefab);
                Add<SkeletonAnimation>(prefab);
                GameObject sound = Prefab("JumpSound");
                sound.AddComponent<AudioSource>().clip = AudioClip.Create("JumpSound", 0.2f);
                Add<CostumeAsset>(prefab, ("jumpEffect", Effect("JumpEffect")), ("perfectJumpEffect", Effect("PerfectJumpEffect")), ("jumpSound", sound));
            }
            // The prefab is stored under its path, so the next request for that path returns this
            // same object.
            return resources[path] = prefab;
        }
    }
}
