/*
 * Builds the story scene and the story replay scene in code. Story creates the StoryControl root,
 * a background and one hidden scenario object per story, fills each through Scenario, Actor, Prop,
 * PropPrefab and SunFlower, then stores the scenario array on the control and wires its pass
 * button. Scenario adds the ScenarioPlayer subtype last and hands it the caller's actors and props
 * along with the bubbles it built, so every object in a field list must exist before that call.
 * StoryReplay builds one replay button per story plus a coming-soon button and gives them all to a
 * StorySelector.
 */
using System.Linq;
using SoldeTro;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;
using static RunawayDuffy.Host.Build;

namespace RunawayDuffy.Host
{
    /// <summary>The story scene (the eight scenarios with their actors and props) and the story replay list.</summary>
    public static partial class Scenes
    {
        [Scene((int)SceneCategory.Story)]
        private static void Story()
        {
            MainCamera();
            StoryControl control = Control<StoryControl>("Story");
            Transform root = control.transform;
            Add<CanvasScaler>(control.gameObject);
            GameObject background = Ui("Background", root);
            Add<Image>(background);
            // The list holds one 1280 by 720 sprite for each background category value from 0 up
            // to but not including MAX.
            Add<StoryBackground>(background, ("backgrounds", Enumerable.Range(0, (int)StoryBackground.BackgroundCategory.MAX).Select(i => Sprite.Create(1280, 720)).ToList()));

            // Objects are named by index, so index 3 gives "Scenario03", while the title label
            // counts from 1, so that object shows "Story 4".
            GameObject[] players = Enumerable.Range(0, FileSystem.StoryLength).Select(i => Ui("Scenario0" + i, root, false)).ToArray();
            for (int i = 0; i < players.Length; i++)
            {
                Label("Title", players[i].transform, "Story " + (i + 1));
            }
            // The code below addresses exactly eight scenarios, so StoryLength must be at least 8,
            // or indexing players throws.
            Transform s0 = players[0].transform, s1 = players[1].transform, s2 = players[2].transform, s3 = players[3].transform;
            Transform s4 = players[4].transform, s5 = players[5].transform, s6 = players[6].transform, s7 = players[7].transform;
            // The two numbers are the image slot counts for the two speech bubbles: here the first
            // bubble gets 2 and the second gets 4.
            Scenario<Scenario00>(s0, 2, 4, ("duffy", Actor<ActorDuffy>(s0)), ("mother", Actor<ActorMother>(s0)));
            Scenario<Scenario01>(s1, 3, 1, ("duffy", Actor<ActorDuffy>(s1)), ("mother", Actor<ActorMother>(s1)));
            Scenario<Scenario02>(s2, 4, 3, ("duffy", Actor<ActorDuffy>(s2)), ("squirrel", Actor<ActorSquirrel>(s2)));
            Scenario<Scenario03>(s3, 3, 5, ("duffy", Actor<ActorDuffy>(s3)), ("squirrel", Actor<ActorSquirrel>(s3)), ("mother", Actor<ActorMother>(s3)));
            Scenario<Scenario04>(s4, 2, 1, ("duffy", Actor<ActorDuffy>(s4)), ("dog", Actor<ActorDog>(s4)));
            GameObject hive = Prop("Hive", s5);
            // The hive's body is kinematic, so gravity and collisions do not move it, while the
            // stone's body keeps the default dynamic type.
            Add<Rigidbody2D>(hive).isKinematic = true;
            Add<HiveControl>(hive);
            GameObject floor = Prop("Floor", s5);
            // Unity throws when assigning a tag that is not defined in the project's tag settings.
            floor.tag = "Floor";
            Scenario<Scenario05>(s5, 1, 3, ("duffy", Actor<ActorDuffy>(s5)), ("dog", Actor<ActorDog>(s5)), ("hive", hive), ("floor", floor),
                ("stone", Add<Rigidbody2D>(Prop("Stone", s5)).gameObject),
                ("dogBees", Enumerable.Range(0, 3).Select(i => Add<DogBeeControl>(Prop("DogBee" + i, s5)).gameObject).ToList()));
            Scenario<Scenario06>(s6, 3, 3, ("duffy", Actor<ActorDuffy>(s6)), ("dog", Actor<ActorDog>(s6)), ("squirrel", Actor<ActorSquirrel>(s6)),
                ("wateringCan", Prop("WateringCan", s6)), ("sunFlowers", Enumerable.Range(0, 3).Select(i => SunFlower(s6, i)).ToList()));
            Scenario<Scenario07>(s7, 4, 1, ("duffy", Actor<ActorDuffy>(s7)), ("dog", Actor<ActorDog>(s7)), ("pig", Actor<ActorPig>(s7)),
                ("poisonWaterMenlon", PropPrefab("PoisonWatermelon")), ("waterMenlon", PropPrefab("Watermelon")),
                ("mask", Prop("Mask", s7)), ("ship", Prop("Ship", s7)));

            Add<Image>(Ui("Blind", root));
            Set(control, "storyPlayers", players);
            // The pass button is read back from the control's passButton field rather than created
            // here, so that field must already hold a Button.
            Button pass = (Button)Get(control, "passButton");
            pass.name = "Pass";
            Label("Name", pass.transform, "Pass");
            pass.onClick.AddListener(control.OnClickButtonPass);
        }

        [Scene((int)SceneCategory.StoryReplay)]
        private static void StoryReplay()
        {
            MainCamera();
            StoryReplayControl control = Control<StoryReplayControl>("StoryReplay");
            GameObject list = Ui("Stories", control.transform);
            // Replay buttons count from 1, so their names run from Story_1 up to Story_ followed
            // by StoryLength.
            Button[] stories = Enumerable.Range(1, FileSystem.StoryLength).Select(n =>
            {
                Button story = Button("Story_" + n, list.transform, active: false);
                Label("Name", story.transform, "Story " + n);
                return story;
            }).ToArray();
            Button empty = Button("ComingSoon", list.transform, active: false);
            Label("Name", empty.transform, "Coming soon");
            Add<StorySelector>(list, ("storyButtons", stories), ("emptyButton", empty));
            Button("Back", control.transform, control.OnClickButtonBack);
        }

        /// <summary>A scenario player with its two speech bubbles (each with its props) and its actors and props.</summary>
        private static void Scenario<T>(Transform scenario, int props01, int props02, params (string, object)[] fields) where T : ScenarioPlayer
        {
            GameObject[] bubbles = new GameObject[2];
            Image[][] somethings = new Image[2][];
            for (int b = 0; b < 2; b++)
            {
                bubbles[b] = Ui("SpeechBubble0" + (b + 1), scenario, false);
                Add<Image>(bubbles[b]);
                Add<UIAnimScaleIn>(bubbles[b], ("duration", 0.2f));
                Add<UIAnimScaleOut>(bubbles[b], ("duration", 0.2f));
                Transform bubble = bubbles[b].transform;
                // The first bubble takes props01 slots and the second takes props02, so Scenario03
                // gets 3 and 5 Something images.
                somethings[b] = Enumerable.Range(0, b == 0 ? props01 : props02).Select(i => Add<Image>(Ui("Something" + i, bubble, false))).ToArray();
            }
            // The bubble fields are appended after the caller's fields in the list handed to Add.
            Add<T>(scenario.gameObject, fields.Concat(new (string, object)[] { ("speechBubble", bubbles), ("somethings01", somethings[0]), ("somethings02", somethings[1]) }).ToArray());
        }

        /// <summary>An actor: a hidden Spine figure the scenario shows when it enters.</summary>
        private static T Actor<T>(Transform scenario) where T : StoryActor
        {
            // The type name loses its first five characters, so ActorDuffy becomes "Duffy". A name
            // shorter than five characters would make Substring throw.
            GameObject go = Ui(typeof(T).Name.Substring(5), scenario, false);
            Add<SkeletonGraphic>(go);
            T actor = Add<T>(go);
            // Only Duffy and squirrel actors get an Embarrassing child, whose EmbarrassingPlayer
            // is stored in the actor's embarrassingPlayer field.
            if (actor is ActorDuffy || actor is ActorSquirrel)
            {
                Set(actor, "embarrassingPlayer", Add<EmbarrassingPlayer>(Ui("Embarrassing", go.transform)));
            }
            return actor;
        }

        private static GameObject Prop(string name, Transform scenario)
        {
            return Ui(name, scenario, false);
        }

        private static GameObject PropPrefab(string name)
        {
            GameObject prop = Prefab(name);
            prop.AddComponent<RectTransform>();
            return prop;
        }

        private static GameObject SunFlower(Transform scenario, int i)
        {
            GameObject flower = Prop("SunFlower" + i, scenario);
            Ui("SunFlower", flower.transform);
            // The broken and crushed forms take the same false argument that Actor uses for its
            // hidden figures, while the intact form does not.
            Ui("BrokenSunFlower", flower.transform, false);
            Ui("CrushedSunFlower", flower.transform, false);
            return flower;
        }
    }
}
