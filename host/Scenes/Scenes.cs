using System;
using System.Collections.Generic;
using UnityEngine;

namespace RunawayDuffy.Host
{
    /// <summary>
    /// The scene loaders: each builds in code what its scene file held. Scenes join as their scripts join the build.
    /// </summary>
    public static partial class Scenes
    {
        private static readonly Dictionary<int, Action> loaders = new Dictionary<int, Action>();
        private static readonly Dictionary<int, string> names = new Dictionary<int, string>();

        private static void Register(int index, string name, Action build)
        {
            loaders[index] = build;
            names[index] = name;
        }

        /// <summary>Builds scene N; false when no loader is registered for it.</summary>
        public static bool Build(int index)
        {
            RegisterAll();
            if (!loaders.TryGetValue(index, out Action build))
            {
                return false;
            }
            build();
            return true;
        }

        public static string Name(int index)
        {
            RegisterAll();
            return names.TryGetValue(index, out string name) ? name : index.ToString();
        }

        /// <summary>The Resources folder: the costume prefabs by path.</summary>
        public static UnityEngine.Object LoadResource(string path)
        {
            return CostumeResource(path);
        }

        /// <summary>The save data as FileSystem prints it.</summary>
        public static string SaveData()
        {
            FileSystem fileSystem = FileSystem.Instance;
            return fileSystem == null ? "" : fileSystem.Print();
        }

        private static void RegisterAll()
        {
            if (loaders.Count > 0)
            {
                return;
            }
            foreach (System.Reflection.MethodInfo method in typeof(Scenes).GetMethods(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public))
            {
                foreach (SceneAttribute scene in method.GetCustomAttributes(typeof(SceneAttribute), false))
                {
                    Register(scene.Index, Enum.GetName(typeof(SoldeTro.SceneCategory), scene.Index), (Action)Delegate.CreateDelegate(typeof(Action), method));
                }
            }
        }
    }
}
