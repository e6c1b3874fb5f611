/*
 * Builds the three challenge scenes. Each scene method is registered under its build index and
 * passes its challenge type, its music and its own block kinds to Challenge. Challenge builds the
 * scene in a fixed order: camera, play canvas, map, a block prefab table, the generator, Duffy,
 * the hawk, the obstacle prefabs and the music, then the HUD, the resurrect panel and the pause
 * controls. Each button's click is wired to a method of a component made just before that button.
 */
using System;
using System.Linq;
using SoldeTro;
using UnityEngine;
using UnityEngine.UI;
using static RunawayDuffy.Host.Build;

namespace RunawayDuffy.Host
{
    /// <summary>The challenges (Mountain, Cliff, Bird Forest): endless runs over generated blocks that end on a death.</summary>
    public static partial class Scenes
    {
        /// <summary>
        /// The attribute ties this builder to the PlayMountain build index.
        /// </summary>
        [Scene((int)SceneCategory.PlayMountain)]
        private static void PlayMountain()
        {
            Challenge(BlockGenerator.ChallengeType.Mountain, BGMCategory.BGM_TYPE_01, BlockCategory.Normal);
        }

        [Scene((int)SceneCategory.PlayCliff)]
        private static void PlayCliff()
        {
            // Cliff runs build their own blocks only as DecayBlock; the shared kinds are added
            // inside Challenge.
            Challenge(BlockGenerator.ChallengeType.Cliff, BGMCategory.BGM_TYPE_02, BlockCategory.Decay);
        }

        [Scene((int)SceneCategory.PlayBirdForest)]
        private static void PlayBirdForest()
        {
            // Bird Forest passes four kinds, so each bird colour gets its own prefab in the table.
            Challenge(BlockGenerator.ChallengeType.BirdForest, BGMCategory.BGM_TYPE_03,
                BlockCategory.BirdBlack, BlockCategory.BirdGreen, BlockCategory.BirdRed, BlockCategory.BirdWhite);
        }

        /// <summary>
        /// A challenge scene: the camera, map, block generator (its own blocks plus gold birds, fakes and the start block),
        /// Duffy, the hawk, the obstacles and the HUD with the resurrect offer and pause.
        /// </summary>
        private static void Challenge(BlockGenerator.ChallengeType type, BGMCategory bgm, params BlockCategory[] kinds)
        {
            MainCamera();
            PlayControl play = Control<PlayControl>("PlayCanvas");
            // The play canvas is the parent of Duffy, the HUD, the resurrect panel and the pause
            // control.
            Transform canvas = play.transform;

            GameObject map = Obj("Map");
            SpriteRenderer floor = Add<SpriteRenderer>(Obj("Floor", map.transform));
            floor.sprite = Sprite.Create(2048, 100);
            // Each pair names a MapController field and its value. floorSpriteRender holds the
            // renderer just made under Floor.
            Add<MapController>(map, ("backgroundSprite", Sprites(1280, 720)), ("floorSprite", Sprites(2048, 100)), ("floorSpriteRender", new[] { floor }));

            // The table has one slot per BlockCategory value, indexed by (int)kind. Kinds this
            // challenge does not use stay null.
            GameObject[] blocks = new GameObject[Enum.GetValues(typeof(BlockCategory)).Length];
            // Every challenge adds BirdGold, Fake and Start to its own kinds. Mountain, for
            // example, fills four slots: Normal plus these three.
            foreach (BlockCategory kind in kinds.Concat(new[] { BlockCategory.BirdGold, BlockCategory.Fake, BlockCategory.Start }))
            {
                // The block type follows enum order: any kind declared at or before BirdWhite gets
                // BirdBlock, Decay, Fake and Start get their own types, and the rest get
                // NormalBlock.
                blocks[(int)kind] = BlockPrefab(kind, kind <= BlockCategory.BirdWhite ? typeof(BirdBlock) : kind == BlockCategory.Decay ? typeof(DecayBlock)
                    : kind == BlockCategory.Fake ? typeof(FakeBlock) : kind == BlockCategory.Start ? typeof(StartBlock) : typeof(NormalBlock));
            }
            Add<BlockGenerator>(Obj("BlockGenerator"), ("challengeType", type), ("blocks", blocks));

            Duffy<DuffyController, PlayerInput>(canvas);

            Add<EnemyController>(Obj("Hawk"));
            // One obstacle prefab per ObstacleCategory value, in enum order. Kinds up to PineBig
            // become PineObstacle, ThunderCloud and Snake get their own types, and any other kind
            // becomes RainCloudObstacle.
            Add<ObstacleGenerator>(Obj("ObstacleGenerator"), ("obstaclePrefabs", Enum.GetValues(typeof(ObstacleCategory)).Cast<ObstacleCategory>()
                .Select(c => ObstaclePrefab(c, c <= ObstacleCategory.PineBig ? typeof(PineObstacle) : c == ObstacleCategory.ThunderCloud ? typeof(ThunderCloudObstacle)
                    : c == ObstacleCategory.Snake ? typeof(SnakeObstacle) : typeof(RainCloudObstacle))).ToArray()));
            Add<PlayBGMPlayer>(Obj("BGM"), ("bgm", bgm));

            // the HUD: life and record, the resurrect offer (after the first fake block), pause
            GameObject hud = Ui("HUD", canvas);
            GameObject lifePanel = Ui("LifeGauge", hud.transform);
            LifeProgressPanel gauge = Add<LifeProgressPanel>(lifePanel, ("imageMaxLife", Images("MaxLife", lifePanel.transform)),
                ("imageProgresses", Images("LifeProgress", lifePanel.transform)), ("imageResults", Images("LifeResult", lifePanel.transform)));
            GameObject resurrect = Ui("ResurrectPanel", canvas);
            // The panel component is made before its buttons because their click handlers are this
            // instance's methods.
            ResurrectPanel resurrectPanel = resurrect.AddComponent<ResurrectPanel>();
            Button resume = Button("Continue", resurrect.transform, resurrectPanel.OnClickButtonResurrect);
            Say("Continue", resume.transform, "PLAY_Resurrection");
            Button gameOver = Button("GameOver", resurrect.transform, resurrectPanel.OnClickButtonGameOver);
            Say("GameOver", gameOver.transform, "PLAY_GameOver");
            // The Movie child idles with a 0.5 s scale animation.
            Add<UIAnimScaleIdle>(Ui("Movie", resurrect.transform), ("duration", 0.5f));
            Add<ResurrectPanel>(resurrect, ("continueButton", resume.gameObject), ("gameOverButton", gameOver.gameObject), ("background", Ui("ResurrectBackground", resurrect.transform)));
            // The HUD control gets the resurrect panel object, the Life label, the Record label
            // starting at "0", and the life gauge.
            Add<PlayChallengePanelControl>(hud, ("resurrectPanel", resurrect), ("lifeValue", Label("Life", hud.transform)),
                ("progressValue", Label("Record", hud.transform, "0")), ("lifeProgressPanel", gauge));

            // As with the resurrect panel, the pause control exists before its buttons so that
            // Resume and Pause can call it.
            PausePanelControl pause = Ui("PauseControl", canvas).AddComponent<PausePanelControl>();
            GameObject pausePanel = Ui("PausePanel", pause.transform);
            Button("Resume", pausePanel.transform, pause.OnClickButtonResume);
            // The Pause button sits directly under the control and Resume sits inside the pause
            // panel. The background is made inactive.
            Add<PausePanelControl>(pause.gameObject, ("pauseButton", Button("Pause", pause.transform, pause.OnClickButtonPause).gameObject), ("pauseStatePanel", pausePanel),
                ("background", Ui("PauseBackground", pause.transform, false)));
        }
    }
}
