// Stand-in for UnityEngine (Unity engine): Application (platform, language, data path, URLs), written for this project; not Unity's code.
using System;
using System.IO;

namespace UnityEngine
{
    /// <summary>The app as a phone would run it: Android, a data folder the host picks.</summary>
    public static class Application
    {
        static string dataPath;

        public static string persistentDataPath
        {
            get
            {
                if (dataPath == null) SetDataPath(Path.Combine(Path.GetTempPath(), "RunawayDuffy"));
                return dataPath;
            }
        }

        /// <summary>Points persistentDataPath at a folder (created if missing); PlayerPrefs reload from it.</summary>
        public static void SetDataPath(string path)
        {
            Directory.CreateDirectory(path);
            dataPath = Path.GetFullPath(path);
            PlayerPrefs.Reload();
        }

        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;

        public static void OpenURL(string url) => Debug.Sink?.Invoke("OpenURL: " + url);
        public static void Quit() => Debug.Sink?.Invoke("Application.Quit");
    }

    public enum RuntimePlatform { Android = 11 }

    public enum SystemLanguage
    {
        Afrikaans = 0, Arabic = 1, Basque = 2, Belarusian = 3, Bulgarian = 4, Catalan = 5, Chinese = 6, Czech = 7, Danish = 8,
        Dutch = 9, English = 10, Estonian = 11, Faroese = 12, Finnish = 13, French = 14, German = 15, Greek = 16, Hebrew = 17,
        Hungarian = 18, Icelandic = 19, Indonesian = 20, Italian = 21, Japanese = 22, Korean = 23, Latvian = 24, Lithuanian = 25,
        Norwegian = 26, Polish = 27, Portuguese = 28, Romanian = 29, Russian = 30, SerboCroatian = 31, Slovak = 32, Slovenian = 33,
        Spanish = 34, Swedish = 35, Thai = 36, Turkish = 37, Ukrainian = 38, Vietnamese = 39, ChineseSimplified = 40,
        ChineseTraditional = 41, Unknown = 42,
    }
}
