using System;
using System.Collections.Generic;
using System.IO;
using RunawayDuffy.Host;
using SoldeTro;
using UnityEngine;

namespace RunawayDuffy.Tests
{
    /// <summary>A run of the game through the start's own loaders, on a fresh data folder.</summary>
    public sealed class Session
    {
        public string Data { get; }
        public List<string> Log { get; } = new List<string>();

        public Session(string data = null, Action<string> beforeBoot = null)
        {
            // Each new folder gets a Guid, so runs never share saves. Passing an existing folder
            // is how a restart is made.
            Data = data ?? Path.Combine(Path.GetTempPath(), "duffy-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Data);
            // This runs after the folder exists and before the game boots, so it can plant files
            // the start will read.
            beforeBoot?.Invoke(Data);
            Game.Boot(Data, Log.Add);
        }

        /// <summary>Runs typed commands, one a line, as the start reads them.</summary>
        public Session Do(params string[] commands)
        {
            foreach (string command in commands)
            {
                Game.Command(command);
            }
            return this;
        }

        /// <summary>Runs frames until the scene is loaded (at most the given seconds); true when it was.</summary>
        public bool RunUntil(SceneCategory scene, float seconds = 30f)
        {
            // Time advances by Engine.Step per frame, so the limit is game time, not wall time.
            // With a step of 0.02, ten seconds is at most 500 frames.
            for (float t = 0; t < seconds && Game.CurrentScene != (int)scene; t += Engine.Step)
            {
                Engine.Frame();
            }
            // The check is repeated after the loop, so a scene reached on the last frame still
            // counts.
            return Game.CurrentScene == (int)scene;
        }

        /// <summary>Runs frames until the condition holds (at most the given seconds).</summary>
        public bool RunUntil(Func<bool> condition, float seconds = 30f)
        {
            for (float t = 0; t < seconds && !condition(); t += Engine.Step)
            {
                Engine.Frame();
            }
            return condition();
        }

        public SceneCategory Scene => (SceneCategory)Game.CurrentScene;

        /// <summary>
        /// The property is static: it always reads the file data of the most recently booted
        /// session.
        /// </summary>
        public static GameData Save => LocalFileSystem<FileSystem, GameData>.FileData;
    }
}
