// Stand-in for UnityEngine (Unity engine): Screen size (1280x720 unless the host sets it); written for this project; not Unity's code.
namespace UnityEngine
{
    /// <summary>The screen: a size the host can set, and the sleep setting the game writes.</summary>
    public static class Screen
    {
        /// <summary>
        /// Width and height can be set here; in Unity both are read-only.
        /// </summary>
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }
}
