/*
 * Builds the story-stage scenes and the prefabs they use. LoadingStage, LoadingPlay, Play and
 * Result are marked with Scene and run through Build like the other scenes. Play assembles the
 * map, block and obstacle players, Duffy, the hawk, the reward box and the HUD, pause and tutorial
 * panels on one canvas. Blocks and obstacles get one prefab per enum name, so the prefab arrays
 * follow the enum's value order. Duffy, BlockPrefab and ObstaclePrefab take their script types as
 * arguments so other callers can attach different scripts. Result builds its panels around a
 * single coin text and a single star text that all of them share.
 */
using System;
using SoldeTro;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;
using static RunawayDuffy.Host.Build;

namespace RunawayDuffy.Host
{
    /// <summary>The story stage: LoadingStage, LoadingPlay, Play and the Result they lead to; the block and obstacle prefabs.</summary>
    public static partial class Scenes
    {
        /// <summary>
        /// These are sizes in pixels, and the code divides them by 100 to get world units. A normal
        /// block is 2.048 × 0.6, and a goal block is 4.096 × 0.6.
        /// </summary>
        private const float BlockWidth = 204.8f, BlockHeight = 60f, GoalBlockWidth = 409.6f;

        [Scene((int)SceneCategory.LoadingStage)]
        private static void LoadingStage()
        {
            MainCamera();
            Control<LoadingStageControl>();
        }

        [Scene((int)SceneCategory.LoadingPlay)]
        private static void LoadingPlay()
        {
            MainCamera();
            LoadingPlayControl control = Control<LoadingPlayControl>();
            string[] keys = { "LOADINIG_Bird", "LOADINIG_Decay", "LOADINIG_Fake", "LOADINIG_HPRecovery", "LOADINIG_Spin" };
            // ConvertAll keeps the key order, so loadingMessages[i] shows keys[i]. Each message
            // starts inactive.
            Set(control, "loadingMessages", Array.ConvertAll(keys, key => Say("LoadingMessage", control.transform, key, false).gameObject));
        }

        [Scene((int)SceneCategory.Play)]
        private static void Play()
        {
            MainCamera();
            // The control sits on "PlayCanvas", and the touch screen, combos, HUD, pause and
            // tutorial objects are placed under that canvas.
            PlayControl play = Control<PlayControl>("PlayCanvas");
            Transform canvas = play.transform;

            GameObject map = Obj("Map");
            Add<SpriteRenderer>(Obj("Floor", map.transform)).sprite = Sprite.Create(2048, 100);
            // Each skin field gets four blank sprites, one per skin. The background sprites are
            // 1280×720 and the floor sprites are 2048×100.
            Add<MapStageController>(map, ("backgroundSprite", Sprites(1280, 720)), ("floorSprite", Sprites(2048, 100)));

            // Enum.GetNames lists the names in value order, and each name is parsed back to its
            // value. The blocks array therefore runs in BlockCategory value order, one prefab per
            // name.
            Add<BlockPlayer>(Obj("BlockPlayer"), ("blocks", Array.ConvertAll(Enum.GetNames(typeof(BlockCategory)),
                name => StageBlockPrefab((BlockCategory)Enum.Parse(typeof(BlockCategory), name)))));
            // There are four goal prefabs, Goal0 to Goal3, each carrying only a SkeletonAnimation.
            Add<GoalController>(Obj("Goal"), ("goalPrefabs", new[] { Goal("Goal0"), Goal("Goal1"), Goal("Goal2"), Goal("Goal3") }));

            // Duffy gets the story-stage controller and input, and its touch screen is placed
            // under the canvas.
            Duffy<DuffyStageController, PlayerStageInput>(canvas);

            Add<EnemyStageController>(Obj("Hawk"));
            // This follows the same value-order construction as the blocks, giving one obstacle
            // prefab per ObstacleCategory name.
            Add<ObstaclePlayer>(Obj("ObstaclePlayer"), ("obstaclePrefabs", Array.ConvertAll(Enum.GetNames(typeof(ObstacleCategory)),
                name => StageObstaclePrefab((ObstacleCategory)Enum.Parse(typeof(ObstacleCategory), name)))));
            GameObject reward = Obj("RewardBox");
            Add<SkeletonAnimation>(reward);
            // The coin effect is a child of the reward box, and it gets a ParticleSystemRenderer
            // in addition to its ParticleSystem.
            Add<PlayRewardControl>(reward, ("coinParticleSystem", Effect("RewardCoins", reward.transform, typeof(ParticleSystemRenderer)).GetComponent<ParticleSystem>()));
            Add<PlayBGMPlayer>(Obj("BGM"));

            // the HUD
            GameObject hud = Ui("HUD", canvas);
            GameObject lifePanel = Ui("LifeGauge", hud.transform);
            // Each of the three fields gets four inactive images that share one name.
            Add<LifeProgressPanel>(lifePanel, ("imageMaxLife", Images("MaxLife", lifePanel.transform)),
                ("imageProgresses", Images("LifeProgress", lifePanel.transform)), ("imageResults", Images("LifeResult", lifePanel.transform)));
            GameObject resurrect = Ui("ResurrectPanel", canvas);
            // ResurrectPanel is added before its buttons so that its two handlers can be wired to
            // them.
            ResurrectPanel resurrectPanel = resurrect.AddComponent<ResurrectPanel>();
            Say("Continue", Button("Continue", resurrect.transform, resurrectPanel.OnClickButtonResurrect).transform, "PLAY_Resurrection");
            Say("GameOver", Button("GameOver", resurrect.transform, resurrectPanel.OnClickButtonGameOver).transform, "PLAY_GameOver");
            Add<UIAnimScaleIdle>(Ui("Movie", resurrect.transform), ("duration", 0.5f));
            Blanks(resurrectPanel);
            // The HUD control receives the resurrect panel object and three labels created
            // directly under the HUD.
            Add<PlayStagePanelControl>(hud, ("resurrectPanel", resurrect), ("stageNumber", Label("StageNumber", hud.transform)),
                ("timeCount", Label("Time", hud.transform)), ("lifeValue", Label("Life", hud.transform)));

            // The pause button sits next to the pause panel rather than inside it. Only the
            // background starts inactive.
            PausePanelControl pause = Ui("PauseControl", canvas).AddComponent<PausePanelControl>();
            GameObject pausePanel = Ui("PausePanel", pause.transform);
            Button("Resume", pausePanel.transform, pause.OnClickButtonResume);
            Set(pause, "pauseButton", Button("Pause", pause.transform, pause.OnClickButtonPause).gameObject);
            Set(pause, "pauseStatePanel", pausePanel);
            Set(pause, "background", Ui("PauseBackground", pause.transform, false));
            Blanks(pause);

            // tutorial: modal messages with a resume button (time stops meanwhile), hint blocks
            TutorialPanelControl tutorial = Ui("Tutorial", canvas).AddComponent<TutorialPanelControl>();
            // There are six keys, with TUTORIAL_Predator appearing twice. The messages array
            // therefore has six entries, and entries 4 and 5 show the same text.
            string[] tips = { "TUTORIAL_Tap", "TUTORIAL_StopBlock", "TUTORIAL_CannotFly", "TUTORIAL_Recovery", "TUTORIAL_Predator", "TUTORIAL_Predator" };
            Set(tutorial, "messages", Array.ConvertAll(tips, key => Say("TutorialMessage", tutorial.transform, key, false).gameObject));
            Set(tutorial, "backGroundPanel", Ui("TutorialBackground", tutorial.transform, false));
            // The tutorial's resume button and its background both start inactive.
            Set(tutorial, "resumeButton", Button("TutorialResume", tutorial.transform, tutorial.OnResumePlay, false).gameObject);
            Blanks(tutorial);
            GameObject hints = Obj("TutorialBlocks");
            // The three hint blocks are plain inactive objects under TutorialBlocks.
            Add<TutorialBlockControl>(hints, ("tutorialBlocks", new[] { Obj("Hint1", hints.transform, false), Obj("Hint2", hints.transform, false), Obj("Hint3", hints.transform, false) }));
        }

        [Scene((int)SceneCategory.Result)]
        private static void Result()
        {
            MainCamera();
            ResultControl result = Control<ResultControl>();
            Transform root = result.transform;
            // Both texts start at "0". The same two Text objects are passed to every panel below,
            // so all the panels write into one coin display and one star display.
            Text coins = Label("Coins", root, "0");
            Text stars = Label("Stars", root, "0");
            Set(result, "numberOfCoins", coins);
            Set(result, "numberOfStars", stars);
            // The tutorial flag adds the panel's own Lobby, Replay and NextStage buttons. Both
            // success panels use the RESULT_Success title.
            Set(result, "successPanel", StarPanel<SuccessPanelControl>("SuccessPanel", root, coins, stars, "RESULT_Success", false, result));
            Set(result, "tutorialSuccessPanel", StarPanel<TutorialSuccessPanelControl>("TutorialSuccessPanel", root, coins, stars, "RESULT_Success", true, result));
            Set(result, "failPanel", CoinPanel<FailPanelControl>("FailPanel", root, coins, false, result));
            Set(result, "tutorialFailPanel", CoinPanel<TutorialFailPanelControl>("TutorialFailPanel", root, coins, true, result));
            // The three record panels pass no title and share the coin and star texts.
            Set(result, "mountainPanel", RecordPanel("MountainPanel", root, coins, stars));
            Set(result, "cliffPanel", RecordPanel("CliffPanel", root, coins, stars));
            Set(result, "birdForestPanel", RecordPanel("BirdForestPanel", root, coins, stars));

            // the message panel: the navigation buttons (by ButtonPanelType) and one message (by MessageCategory)
            GameObject message = Ui("MessagePanel", root, false);
            // The message panel starts inactive and scales in over 0.3 seconds. It also has a
            // scale-out.
            Add<UIAnimScaleIn>(message, ("duration", 0.3f));
            Add<UIAnimScaleOut>(message);
            // Each row starts with Lobby and then adds its listed buttons. For example,
            // "FourButtons" holds Lobby, Replay and NextStage, and the three challenge rows each
            // add their own Replay handler.
            GameObject[] buttons =
            {
                Navigation(message, "ThreeButtons", result, ("Replay", result.OnClickButtonReplay)),
                Navigation(message, "FourButtons", result, ("Replay", result.OnClickButtonReplay), ("NextStage", result.OnClickButtonNextStage)),
                Navigation(message, "MountainButtons", result, ("Replay", result.OnClickButtonReplayMountain)),
                Navigation(message, "CliffButtons", result, ("Replay", result.OnClickButtonReplayCliff)),
                Navigation(message, "BirdForestButtons", result, ("Replay", result.OnClickButtonReplayBirdForest)),
            };
            // There are twelve messages, each with a title key and its own ButtonAction type.
            // Gacha and GachaHalloween share the same title key.
            GameObject[] messages =
            {
                Message(message, "Gacha", typeof(MessageGachaButtonAction), "RESULT_PrizeMachineTitle"),
                Message(message, "GachaHalloween", typeof(MessageGachaHalloweenButtonAction), "RESULT_PrizeMachineTitle"),
                Message(message, "Present", typeof(MessagePresentButtonAction), "RESULT_PresentTitle"),
                Message(message, "RewardAds", typeof(MessageRewardAdsButtonAction), "RESULT_RewardAdsTitle"),
                Message(message, "Review", typeof(MessageReviewButtonAction), "RESULT_ReviewTitle"),
                Message(message, "FaceBook", typeof(MessageFacebookButtonAction), "RESULT_FacebookTitle"),
                Message(message, "TVDuffy", typeof(MessageTVButtonAction), "RESULT_TVDuffyTitle"),
                Message(message, "MechanicDuffy", typeof(MessageMechanicButtonAction), "RESULT_MechanicDuffyTitle"),
                Message(message, "GoldDuffy", typeof(MessageGoldButtonAction), "RESULT_GoldDuffyTitle"),
                Message(message, "Mountain", typeof(MessageMountainButtonAction), "RESULT_MountainTitle"),
                Message(message, "Cliff", typeof(MessageCliffButtonAction), "RESULT_CliffTitle"),
                Message(message, "BirdForest", typeof(MessageBirdForestButtonAction), "RESULT_BirdForestTitle"),
            };
            // The button rows and messages are handed over as arrays, so their order above is the
            // order the control receives them in.
            Add<MessagePanelControl>(message, ("buttonPanels", buttons), ("messagePanels", messages));
            Set(result, "messagePanel", message);

            // the reward-video button (shown after the reward-ads tutorial) and its coin rain
            Add<CoinRainControl>(Obj("CoinRain"));
            GameObject gacha = Ui("GachaButton", root);
            // The gacha button carries a Spine SkeletonGraphic child and has its own Image and
            // Button.
            Add<SkeletonGraphic>(Ui("GachaMachine", gacha.transform));
            Add<Image>(gacha);
            Add<Button>(gacha);
            GameObject tv = Ui("TV", root);
            // The TV holds a RemainingTime label and a Television skeleton child.
            Label("RemainingTime", tv.transform);
            Add<SkeletonGraphic>(Ui("Television", tv.transform));
            Add<Image>(tv);
            Add<Button>(tv);
            // GachaButtonAction has to be added before UnityAdButton, because the next line
            // fetches it with GetComponent and would get null otherwise.
            Add<GachaButtonAction>(gacha);
            Add<UnityAdButton>(tv, ("gachaButtonAction", gacha.GetComponent<GachaButtonAction>()));
            // The result receives the TV object, not its UnityAdButton component.
            Set(result, "unityAdButton", tv);

            // the leaderboard buttons
            GameObject boards = Ui("Leaderboards", root);
            // There are four leaderboard buttons, each wired to its own ResultControl handler.
            Button("LeaderboardStar", boards.transform, result.OnClickButtonLeaderboardStar);
            Button("LeaderboardMountain", boards.transform, result.OnClickButtonLeaderboardMountain);
            Button("LeaderboardCliff", boards.transform, result.OnClickButtonLeaderboardCliff);
            Button("LeaderboardBird", boards.transform, result.OnClickButtonLeaderboardBirdForest);
        }

        #region Play parts
        /// <summary>
        /// Duffy, tagged "Player", with the controller of a story stage or a challenge and the touch screen that stops the
        /// blocks; the costume loader (a child) starts before the controller that reads it.
        /// </summary>
        internal static void Duffy<TController, TInput>(Transform canvas) where TController : Component where TInput : Component
        {
            GameObject duffy = Obj("Duffy");
            // The "Player" tag is set here on the root object.
            duffy.tag = "Player";
            // The body is kinematic, so physics forces do not move it.
            Add<Rigidbody2D>(duffy).isKinematic = true;
            CircleCollider2D body = Add<CircleCollider2D>(duffy);
            body.radius = 0.3f;
            // A radius of 0.3 raised by 0.3 puts the circle between y 0 and 0.6, so its bottom
            // sits at the object's origin.
            body.offset = new Vector2(0, 0.3f);
            Add<CostumeAssetLoader>(Obj("Costume", duffy.transform));
            ConfusionPlayer confusion = Add<ConfusionPlayer>(Obj("Confusion", duffy.transform));
            // The touch screen starts inactive. Its Image lets the UI raycaster register touches
            // on it, and the input script sits on the same object.
            GameObject touchScreen = Ui("TouchScreen", canvas, false);
            Add<Image>(touchScreen);
            Add<TInput>(touchScreen);
            // The Perfect effect also gets an AudioSource. The three combos are inactive Animator
            // objects on the canvas, not children of Duffy.
            Add<TController>(duffy, ("playTouchScreen", touchScreen), ("confusionPlayer", confusion),
                ("perfectTransform", Effect("Perfect", duffy.transform, typeof(AudioSource)).transform),
                ("recoveryTransform", Effect("Recovery", duffy.transform).transform),
                ("fullRecoveryTransform", Effect("FullRecovery", duffy.transform).transform),
                ("resurrectionLight", Effect("ResurrectionLight", duffy.transform)), ("restartEffect", Effect("RestartEffect", duffy.transform)),
                ("coinParticleSystem", Effect("Coins", duffy.transform).GetComponent<ParticleSystem>()),
                ("comboGood", Combo("Good", canvas)), ("comboNice", Combo("Nice", canvas)), ("comboExcellent", Combo("Excellent", canvas)));
        }

        /// <summary>
        /// A block prefab: the script (a Block of the story or challenge kind) with four blank skins of the block size
        /// (the goal blocks End and Wide twice as wide) and the children and colliders it looks up.
        /// </summary>
        internal static GameObject BlockPrefab(BlockCategory category, Type script)
        {
            GameObject block = Prefab(category + "Block");
            Transform t = block.transform;
            // End and Wide are the goal blocks. Every category whose value is at most BirdWhite
            // counts as a bird, and SpinOne to SpinThree count as spin blocks, so these tests
            // depend on the enum's value order.
            bool goal = category == BlockCategory.End || category == BlockCategory.Wide;
            bool bird = category <= BlockCategory.BirdWhite;
            bool spin = category >= BlockCategory.SpinOne && category <= BlockCategory.SpinThree;
            // For example, a normal block comes out 2.048 wide and 0.6 tall in world units, and
            // End or Wide comes out 4.096 wide.
            float width = (goal ? GoalBlockWidth : BlockWidth) / 100f, height = BlockHeight / 100f;
            // Spin blocks have no renderer on the root, because their sprite sits on the rotating
            // child.
            if (!spin)
            {
                block.AddComponent<SpriteRenderer>();
            }
            if (bird)
            {
                // A bird block gets an active BirdBlock skeleton and three inactive alternative
                // skins.
                Add<SkeletonAnimation>(Obj("BirdBlock", t));
                foreach (string skin in new[] { "BirdGold", "BirdSilver", "BirdRetro" })
                {
                    Add<SkeletonAnimation>(Obj(skin, t, false));
                }
            }
            else if (spin)
            {
                // the rotating child: a thorn trigger on each side that is not safe (one side is up at a time)
                GameObject turning = Obj("Block", t);
                turning.AddComponent<SpriteRenderer>();
                turning.AddComponent<SpinBlockTrigger>();
                Vector2[] sides = { new Vector2(0, 1), new Vector2(1, 0), new Vector2(0, -1), new Vector2(-1, 0) };
                // The thorn count is 4 minus (category - SpinOne + 1), giving 3 for SpinOne, 2 for
                // SpinTwo and 1 for SpinThree. The sides are taken in the order up, right, down,
                // left, so SpinTwo gets thorns up and right.
                for (int i = 0; i < 4 - (category - BlockCategory.SpinOne + 1); i++)
                {
                    BoxCollider2D thorn = turning.AddComponent<BoxCollider2D>();
                    thorn.isTrigger = true;
                    // Each thorn sits half the block height (0.3) from the centre. Top and bottom
                    // thorns are 0.6 wide and 0.1 thick, and side thorns are the reverse.
                    thorn.offset = sides[i] * height / 2;
                    thorn.size = sides[i].x == 0 ? new Vector2(height, 0.1f) : new Vector2(0.1f, height);
                }
            }
            else
            {
                // Blocks that are neither birds nor spin blocks also get a Foreground child with a
                // renderer.
                Obj("Foreground", t).AddComponent<SpriteRenderer>();
            }
            Component c = block.AddComponent(script);
            // The width is turned back into pixels, giving 204.8×60 sprites for normal blocks and
            // 409.6×60 for goal blocks.
            Set(c, "sprites", Sprites(width * 100f, BlockHeight));
            if (category == BlockCategory.Decay)
            {
                // the top trigger (is Duffy on it?) and five fragments that fall apart
                BoxCollider2D top = block.AddComponent<BoxCollider2D>();
                top.isTrigger = true;
                // The trigger is 0.8 tall and centred 0.1 up, so it spans -0.3 to 0.5. That covers
                // the block and reaches 0.2 above its top.
                top.size = new Vector2(width, height + 0.2f);
                top.offset = new Vector2(0, 0.1f);
                Rigidbody2D[] bodies = new Rigidbody2D[5];
                PolygonCollider2D[] shapes = new PolygonCollider2D[5];
                for (int i = 0; i < 5; i++)
                {
                    GameObject fragment = Obj("Fragment0" + (i + 1), t);
                    fragment.AddComponent<SpriteRenderer>();
                    bodies[i] = fragment.AddComponent<Rigidbody2D>();
                    // The fragments start kinematic, so they hold their place until something
                    // changes that.
                    bodies[i].isKinematic = true;
                    shapes[i] = fragment.AddComponent<PolygonCollider2D>();
                }
                // The bodies and shapes arrays are parallel, with index i covering Fragment0(i+1).
                Set(c, "blockFragmentRigidBody2Ds", bodies);
                Set(c, "blockPolygonCollider2D", shapes);
                foreach (string field in new[] { "blockFragments01", "blockFragments02", "blockFragments03", "blockFragments04", "blockFragments05" })
                {
                    // Each fragment sprite is a fifth of the block width: 204.8 × 0.2 = 40.96
                    // pixels for a normal block.
                    Set(c, field, Sprites(width * 20f, BlockHeight));
                }
                Set(c, "decayEffect", Blanks4(category + "Effect"));
            }
            if (bird)
            {
                // The color field takes the category's integer value in the field's own enum type,
                // so the bird category values have to line up with that enum.
                Set(c, "color", Enum.ToObject(Get(c, "color").GetType(), (int)category));
            }
            if (spin)
            {
                // The safe side is the offset from SpinOne: 0, 1 or 2.
                Set(c, "safeSide", Enum.ToObject(Get(c, "safeSide").GetType(), category - BlockCategory.SpinOne));
                Set(c, "thornEffects", Blanks4("Thorn"));
            }
            Blanks(c);
            return block;
        }

        /// <summary>
        /// An obstacle prefab: the script with its trigger and the children it finds. Pines' tops are 12/15/18 units
        /// above their base; clouds rain down to below the floor over 1/3/5/1 blocks; the snake's head is 4.5-6 units below it; Duffy is 0.6 tall.
        /// </summary>
        internal static GameObject ObstaclePrefab(ObstacleCategory category, Type script)
        {
            // The prefab is named after the category, and the trigger is on the root.
            GameObject obstacle = Prefab(category.ToString());
            Transform t = obstacle.transform;
            BoxCollider2D trigger = obstacle.AddComponent<BoxCollider2D>();
            trigger.isTrigger = true;
            GameObject thunderBolt = null;
            // This picks the pine's height: 12 for PineSmall, 15 for PineMiddle and 18 for
            // everything else. Only the pine branch and the caugthHeight step below read it.
            float pine = category == ObstacleCategory.PineSmall ? 12f : category == ObstacleCategory.PineMiddle ? 15f : 18f;
            switch (category)
            {
                case ObstacleCategory.PineSmall:
                case ObstacleCategory.PineMiddle:
                case ObstacleCategory.PineBig:
                    // The trigger is 1 wide and as tall as the pine, offset by half its height so
                    // it runs from the base to the top. The effect point sits at the top and the
                    // spider 1 below it, at 17 for PineBig.
                    trigger.size = new Vector2(1f, pine);
                    trigger.offset = new Vector2(0, pine / 2);
                    Obj("SharpEffectPoint", t).transform.localPosition = new Vector3(0, pine, 0);
                    Add<SkeletonAnimation>(Obj("Spider", t)).transform.localPosition = new Vector3(0, pine - 1, 0);
                    Add<SkeletonAnimation>(Obj("Web", t));
                    break;
                case ObstacleCategory.Snake:
                    obstacle.AddComponent<SkeletonAnimation>();
                    trigger.size = new Vector2(1f, 1.5f);
                    // The snake's trigger is 1.5 tall and centred at -5.25, so it spans 4.5 to 6
                    // units below the origin.
                    trigger.offset = new Vector2(0, -5.25f);
                    break;
                default:
                    // Every other category counts as a cloud. RainCloudTriple spans 3 blocks,
                    // RainCloudQuintuple 5, and the rest 1, so the triple is 6.144 wide. Its
                    // 20-tall trigger centred at -10 runs from the cloud down to -20.
                    int blocks = category == ObstacleCategory.RainCloudTriple ? 3 : category == ObstacleCategory.RainCloudQuintuple ? 5 : 1;
                    trigger.size = new Vector2(blocks * BlockWidth / 100f, 20f);
                    trigger.offset = new Vector2(0, -10f);
                    bool thunder = category == ObstacleCategory.ThunderCloud;
                    Obj(thunder ? "ThunderAudioSource" : "RainAudioSource", t).AddComponent<AudioSource>();
                    if (thunder)
                    {
                        // The thunder bolt is its own prefab rather than a child, and only the
                        // thunder cloud script receives it.
                        thunderBolt = Prefab("ThunderBolt");
                        thunderBolt.AddComponent<ParticleSystem>();
                        thunderBolt.AddComponent<ParticleSystemRenderer>();
                    }
                    break;
            }
            Component c = obstacle.AddComponent(script);
            if (thunderBolt != null)
            {
                Set(c, "thunderBolt", thunderBolt);
            }
            // Every category whose value is at most PineBig is treated as a pine, which depends on
            // the enum's order. The catch height is 1 below the top, the same place the spider
            // sits.
            if (category <= ObstacleCategory.PineBig)
            {
                Set(c, "caugthHeight", pine - 1);
            }
            Blanks(c);
            return obstacle;
        }

        private static GameObject StageBlockPrefab(BlockCategory category)
        {
            switch (category)
            {
                case BlockCategory.BirdBlack:
                case BlockCategory.BirdGreen:
                case BlockCategory.BirdGold:
                case BlockCategory.BirdRed:
                // All five bird colours share one script, and the colour is set later in
                // BlockPrefab.
                case BlockCategory.BirdWhite: return BlockPrefab(category, typeof(BirdStageBlock));
                case BlockCategory.Blink: return BlockPrefab(category, typeof(BlinkStageBlock));
                case BlockCategory.Decay: return BlockPrefab(category, typeof(DecayStageBlock));
                case BlockCategory.End: return BlockPrefab(category, typeof(EndStageBlock));
                case BlockCategory.Fake: return BlockPrefab(category, typeof(FakeStageBlock));
                case BlockCategory.Long: return BlockPrefab(category, typeof(LongStageBlock));
                case BlockCategory.Short: return BlockPrefab(category, typeof(ShortStageBlock));
                case BlockCategory.SpinOne:
                case BlockCategory.SpinTwo:
                case BlockCategory.SpinThree: return BlockPrefab(category, typeof(SpinStageBlock));
                case BlockCategory.Start: return BlockPrefab(category, typeof(StartStageBlock));
                case BlockCategory.Static: return BlockPrefab(category, typeof(StaticStageBlock));
                case BlockCategory.Wide: return BlockPrefab(category, typeof(WideStageBlock));
                // Any category not listed here gets NormalStageBlock.
                default: return BlockPrefab(category, typeof(NormalStageBlock));
            }
        }

        private static GameObject StageObstaclePrefab(ObstacleCategory category)
        {
            switch (category)
            {
                case ObstacleCategory.PineSmall:
                case ObstacleCategory.PineMiddle:
                case ObstacleCategory.PineBig: return ObstaclePrefab(category, typeof(PineStageObstacle));
                case ObstacleCategory.ThunderCloud: return ObstaclePrefab(category, typeof(ThunderCloudStageObstacle));
                case ObstacleCategory.Snake: return ObstaclePrefab(category, typeof(SnakeStageObstacle));
                // Any obstacle category not listed here, such as the plain rain clouds, gets
                // RainCloudStageObstacle.
                default: return ObstaclePrefab(category, typeof(RainCloudStageObstacle));
            }
        }

        /// <summary>Four blank skins (forest, gold, mechanic, retro) of a size in pixels.</summary>
        private static Sprite[] Sprites(float width, float height)
        {
            // The four sprites are separate objects of the same size.
            return new[] { Sprite.Create(width, height), Sprite.Create(width, height), Sprite.Create(width, height), Sprite.Create(width, height) };
        }

        /// <summary>Four blank effect prefabs (one per skin).</summary>
        private static GameObject[] Blanks4(string name)
        {
            // These are four separate prefabs that all share the given name.
            return new[] { Prefab(name), Prefab(name), Prefab(name), Prefab(name) };
        }

        private static GameObject Goal(string name)
        {
            GameObject goal = Prefab(name);
            goal.AddComponent<SkeletonAnimation>();
            return goal;
        }

        /// <summary>An effect object: a particle system (and the other components given).</summary>
        private static GameObject Effect(string name, Transform parent, params Type[] more)
        {
            GameObject effect = Obj(name, parent);
            // The ParticleSystem is always added first, followed by any extra component types in
            // the order given.
            effect.AddComponent<ParticleSystem>();
            foreach (Type type in more)
            {
                effect.AddComponent(type);
            }
            return effect;
        }

        private static GameObject Combo(string name, Transform parent)
        {
            // Combos start inactive.
            GameObject combo = Ui(name, parent, false);
            combo.AddComponent<Animator>();
            return combo;
        }

        private static Image[] Images(string name, Transform parent)
        {
            // The four images are separate inactive objects that share one name.
            return new[] { Add<Image>(Ui(name, parent, false)), Add<Image>(Ui(name, parent, false)), Add<Image>(Ui(name, parent, false)), Add<Image>(Ui(name, parent, false)) };
        }

        /// <summary>A text shown in the current language (LanguageString with its key).</summary>
        private static Text Say(string name, Transform parent, string key, bool active = true)
        {
            // The label's text starts empty and the key goes to LanguageString. Unlike LocalLabel,
            // this one can start inactive.
            Text text = Label(name, parent, "", active);
            Add<LanguageString>(text.gameObject, ("stringKey", key));
            return text;
        }
        #endregion

        #region Result parts
        /// <summary>A result panel root: a UI object that scales in (its OnComplete drives the panel), with a title.</summary>
        private static GameObject Panel(string name, Transform parent, string title)
        {
            GameObject panel = Ui(name, parent, false);
            // Every result panel starts inactive, scales in over 0.3 seconds and has a scale-out.
            Add<UIAnimScaleIn>(panel, ("duration", 0.3f));
            Add<UIAnimScaleOut>(panel);
            // A null title, as RecordPanel passes, leaves the panel without a Title child.
            if (title != null)
            {
                Say("Title", panel.transform, title);
            }
            return panel;
        }

        /// <summary>A success panel (story or tutorial): the stars are texts "*" that pop in, one per rank.</summary>
        private static GameObject StarPanel<T>(string name, Transform parent, Text coins, Text stars, string title, bool tutorial, ResultControl result) where T : MonoBehaviour
        {
            GameObject panel = Panel(name, parent, title);
            Transform t = panel.transform;
            // The three star labels start inactive and pop in over 0.2 seconds, while their
            // StarPlace anchors stay active. rankIcon[i] pairs with rankTransform[i].
            GameObject[] rank = new GameObject[3];
            Transform[] rankPlaces = new Transform[3];
            for (int i = 0; i < 3; i++)
            {
                rank[i] = Label("Star" + (i + 1), t, "*", false).gameObject;
                Add<UIAnimScaleIn>(rank[i], ("duration", 0.2f));
                rankPlaces[i] = Ui("StarPlace" + (i + 1), t).transform;
            }
            Text record = Label("NewRecord", t, "NEW RECORD", false);
            Add<Image>(record.gameObject);
            Add<UIAnimScaleIn>(record.gameObject, ("duration", 0.2f));
            // The NewRecord label doubles as an image, and the panel script receives that Image
            // rather than the Text.
            Add<T>(panel, ("rankIcon", rank), ("rankTransform", rankPlaces), ("newRecord", record.GetComponent<Image>()),
                ("playCoinText", Label("PlayCoins", t)), ("rewardText", Label("RewardCoins", t)), ("numberOfCoins", coins), ("numberOfStars", stars));
            // Only the tutorial panels carry their own navigation buttons.
            if (tutorial)
            {
                Button("Lobby", t, result.OnClickButtonLobby);
                Button("Replay", t, result.OnClickButtonReplay);
                Button("NextStage", t, result.OnClickButtonNextStage);
            }
            return panel;
        }

        /// <summary>A fail panel (story or tutorial).</summary>
        private static GameObject CoinPanel<T>(string name, Transform parent, Text coins, bool tutorial, ResultControl result) where T : MonoBehaviour
        {
            // Every fail panel gets the RESULT_Fail title, and unlike StarPanel there is no star
            // text.
            GameObject panel = Panel(name, parent, "RESULT_Fail");
            Transform t = panel.transform;
            Add<T>(panel, ("playCoinText", Label("PlayCoins", t)), ("rewardText", Label("RewardCoins", t)), ("numberOfCoins", coins));
            if (tutorial)
            {
                Button("Lobby", t, result.OnClickButtonLobby);
                Button("Replay", t, result.OnClickButtonReplay);
            }
            return panel;
        }

        /// <summary>A challenge record panel.</summary>
        private static GameObject RecordPanel(string name, Transform parent, Text coins, Text stars)
        {
            GameObject panel = Panel(name, parent, null);
            Transform t = panel.transform;
            Text record = Label("NewRecord", t, "NEW RECORD", false);
            Add<Image>(record.gameObject);
            Add<UIAnimScaleIn>(record.gameObject, ("duration", 0.2f));
            // The record panel gets its own StarCount label in addition to the shared star text.
            Add<RecordPanelControl>(panel, ("progressText", Label("Record", t)), ("playCoinText", Label("PlayCoins", t)),
                ("rewardText", Label("RewardCoins", t)), ("starText", Label("StarCount", t)), ("numberOfCoins", coins), ("numberOfStars", stars),
                ("newRecord", record.GetComponent<Image>()));
            return panel;
        }

        /// <summary>A row of navigation buttons: Lobby first, then the given ones.</summary>
        private static GameObject Navigation(GameObject message, string name, ResultControl result, params (string name, UnityEngine.Events.UnityAction click)[] more)
        {
            GameObject row = Ui(name, message.transform);
            Button("Lobby", row.transform, result.OnClickButtonLobby);
            // Each tuple gives a button name and its handler, and the buttons follow Lobby in the
            // order given.
            foreach ((string button, UnityEngine.Events.UnityAction click) in more)
            {
                Button(button, row.transform, click);
            }
            return row;
        }

        /// <summary>A message of the message panel: its title and a button with the message's ButtonAction.</summary>
        private static GameObject Message(GameObject message, string name, Type action, string title)
        {
            GameObject panel = Ui(name + "Message", message.transform);
            Say("Title", panel.transform, title);
            // The button gets no click handler here. The ButtonAction component added to it is the
            // only behaviour attached.
            Button button = Button(name, panel.transform);
            Add<UIAnimScaleIdle>(button.gameObject, ("duration", 0.5f));
            // The action type is added at runtime from its Type, so it has to be a Component type.
            Blanks(button.gameObject.AddComponent(action));
            return panel;
        }
        #endregion
    }
}
