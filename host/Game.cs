/*
 * Runs the game without a window, driven by typed commands. Boot points the engine's scene loader,
 * resource loader, debug sink and data path at this host, loads build index 0 and runs one frame.
 * Command then turns each line into run time, pointer events, key presses or a text report. Find
 * resolves a name or a Parent/Child path to an active object, and Show builds the report from the
 * live objects and the save. The output delegate and CurrentScene are shared state set by Boot and
 * Load, so Boot must run before any command.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace RunawayDuffy.Host
{
    /// <summary>
    /// What Unity does for the game: the scene and resource loaders, the frame loop and the player's input.
    /// Tests drive the same calls.
    /// </summary>
    public static class Game
    {
        /// <summary>Build index of the scene loaded last (-1: none).</summary>
        public static int CurrentScene { get; private set; } = -1;

        /// <summary>
        /// Until Boot replaces it, every message from this class goes to the console.
        /// </summary>
        private static Action<string> output = Console.WriteLine;

        /// <summary>Starts the game on a data folder, as a phone starts the app: scene 0 first.</summary>
        public static void Boot(string dataFolder, Action<string> print)
        {
            // The printer is set first because LoadScene(0) below calls Load, and its messages
            // must already reach the caller.
            output = print;
            Engine.Reset();
            Directory.CreateDirectory(dataFolder);
            Application.SetDataPath(dataFolder);
            PlayerPrefs.Reload();
            Debug.Sink = output;
            // Reset to -1 so that, if scene 0 fails to build, Show reports no scene instead of one
            // left from an earlier boot.
            CurrentScene = -1;
            // Both loaders must be installed before LoadScene(0), which hands the build index to
            // Load.
            UnityEngine.SceneManagement.SceneManager.Loader = Load;
            Resources.Loader = Scenes.LoadResource;
            UnityEngine.SceneManagement.SceneManager.LoadScene(0);
            // One frame runs right after the load, so the first scene has been stepped before any
            // command is read.
            Engine.Frame();
        }

        /// <summary>
        /// Called by the scene manager with a build index. When Scenes.Build fails, CurrentScene
        /// keeps its old value and only the message is printed.
        /// </summary>
        private static void Load(int index)
        {
            if (!Scenes.Build(index))
            {
                output("[scene] no scene is loaded: scene " + index + " has not joined the start");
                return;
            }
            CurrentScene = index;
            output("[scene] " + Scenes.Name(index) + " (" + index + ")");
        }

        /// <summary>Runs one typed command; false on quit.</summary>
        public static bool Command(string line)
        {
            // Empty entries are dropped, so "wait   2" gives [wait, 2]. A blank or all-space line
            // gives no words and is ignored without running a frame.
            string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                return true;
            }
            // A missing argument becomes "", so wait with no number prints "not a number: " and
            // runs nothing.
            string arg = words.Length > 1 ? words[1] : "";
            switch (words[0])
            {
                case "quit":
                    return false;
                case "wait":
                    float seconds;
                    // The invariant culture keeps "." as the decimal point on any machine.
                    // AllowThousands also accepts "1,000" as 1000 seconds.
                    if (!float.TryParse(arg, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out seconds))
                    {
                        output("not a number: " + arg);
                        break;
                    }
                    Engine.Run(seconds);
                    break;
                case "click":
                    Pointer(arg, PointerInput.Click);
                    break;
                case "press":
                    Pointer(arg, PointerInput.Down);
                    break;
                case "release":
                    Pointer(arg, PointerInput.Up);
                    break;
                case "drag":
                    // dx stays 0 when there is no third word; only a third word that fails to
                    // parse stops the drag.
                    float dx = 0;
                    if (words.Length > 2 && !float.TryParse(words[2], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dx))
                    {
                        output("not a number: " + words[2]);
                        break;
                    }
                    Pointer(arg, go => PointerInput.Drag(go, dx));
                    break;
                case "key":
                    KeyCode key;
                    if (!Enum.TryParse(arg, true, out key))
                    {
                        output("unknown key: " + arg);
                        break;
                    }
                    // The key is set down and then one frame runs, so scripts that read input
                    // during that frame see it.
                    Input.SetKeyDown(key);
                    Engine.Frame();
                    break;
                case "show":
                    output(Show());
                    break;
                default:
                    output("unknown command: " + words[0]);
                    break;
            }
            return true;
        }

        /// <summary>
        /// One frame runs whether or not the target is found or takes the event, so every pointer
        /// command advances time by exactly one frame.
        /// </summary>
        private static void Pointer(string name, Func<GameObject, bool> send)
        {
            GameObject target = Find(name);
            // A send that returns false is reported the same way as a missing object.
            if (target == null || !send(target))
            {
                output("nothing to touch named " + name);
            }
            Engine.Frame();
        }

        /// <summary>The active object named NAME, or Parent/Child; buttons first.</summary>
        public static GameObject Find(string name)
        {
            // "Lobby/Costume" splits into [Lobby, Costume]. Matches checks the last part against
            // the object itself and the earlier parts against its ancestors.
            string[] path = name.Split('/');
            return Object.FindObjectsOfType<Transform>()
                .Where(t => t.gameObject.activeInHierarchy && Matches(t, path))
                .OrderBy(t => t.GetComponent<Button>() != null && t.GetComponent<Button>().interactable ? 0 : 1)
                .Select(t => t.gameObject).FirstOrDefault();
        }

        private static bool Matches(Transform t, string[] path)
        {
            // i walks the path backwards while t climbs one parent per step. Ancestors above the
            // first part are not checked, so "Costume" alone matches a Costume object under any
            // parent.
            for (int i = path.Length - 1; i >= 0; i--, t = t.parent)
            {
                // If a parent is null before the path is used up, the object sits too high in the
                // hierarchy for that path.
                if (t == null || t.name != path[i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>The scene, the texts and buttons on screen, the blocks in play and the save data.</summary>
        public static string Show()
        {
            StringBuilder text = new StringBuilder();
            text.AppendLine("scene: " + (CurrentScene < 0 ? "none (no scene is loaded)" : Scenes.Name(CurrentScene)));
            foreach (Text label in Object.FindObjectsOfType<Text>().Where(t => t.gameObject.activeInHierarchy && !string.IsNullOrEmpty(t.text)))
            {
                // The parent's name is added as a prefix so labels that share a name, such as each
                // stage button's Number, can be told apart.
                string parent = label.transform.parent != null ? label.transform.parent.name + "/" : "";
                // Newlines become spaces so each label stays on one report line.
                text.AppendLine("  " + parent + label.name + ": " + label.text.Replace("\n", " "));
            }
            // Several active buttons may share a name; Distinct lists each name once.
            string[] buttons = Object.FindObjectsOfType<Button>().Where(b => b.gameObject.activeInHierarchy && b.interactable).Select(b => b.name).Distinct().ToArray();
            if (buttons.Length > 0)
            {
                text.AppendLine("  buttons: " + string.Join(", ", buttons));
            }
            // With no BGMPlayer in the scene, the conditional access yields null and the music
            // line is left out.
            AudioSource music = Object.FindObjectOfType<SoldeTro.BGMPlayer>()?.GetComponent<AudioSource>();
            if (music != null && music.clip != null)
            {
                text.AppendLine("  music: " + music.clip.name + (music.isPlaying ? ", playing" : ", stopped"));
            }
            text.Append(Blocks());
            text.Append(Scenes.SaveData());
            return text.ToString();
        }

        /// <summary>In play: the top of Duffy's block and of the moving one (what the player sees to time the release).</summary>
        private static string Blocks()
        {
            BlockPlayer story = Object.FindObjectOfType<BlockPlayer>();
            BlockGenerator challenge = Object.FindObjectOfType<BlockGenerator>();
            try
            {
                // A story BlockPlayer takes precedence over a challenge BlockGenerator. With
                // neither present, both blocks are null.
                Block here = story != null ? story.PreviousBlock : challenge?.PreviousBlock;
                Block there = story != null ? story.CurrentBlock : challenge?.CurrentBlock;
                // The result is empty when either block is missing or both are the same block.
                // Otherwise the numbers are written with two decimals in the invariant culture,
                // and {6} ends the line like the AppendLine calls in Show.
                return here == null || there == null || here == there ? "" : string.Format(CultureInfo.InvariantCulture,
                    "  blocks: Duffy's block top {0:F2}; next: {1}, top {2:F2}, {3} {4} at {5}/s{6}",
                    here.TopHeight, there.GetType().Name, there.TopHeight, there.State, there.Behavior, there.Speed, Environment.NewLine);
            }
            catch (ArgumentOutOfRangeException)
            {
                // An ArgumentOutOfRangeException while reading the blocks drops the blocks line
                // instead of failing the whole report.
                return "";
            }
        }
    }
}
