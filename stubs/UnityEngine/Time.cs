// Stand-in for UnityEngine (Unity engine): Time, advanced by the stand-in's frame loop; written for this project; not Unity's code.
namespace UnityEngine
{
    /// <summary>Simulated time: every frame lasts Engine.Step seconds (scaled by timeScale).</summary>
    public static class Time
    {
        internal static double timeD, unscaledD;

        public static float time => (float)timeD;
        public static float unscaledTime => (float)unscaledD;
        public static float realtimeSinceStartup => (float)unscaledD;
        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float timeScale { get; set; } = 1f;
        public static float fixedDeltaTime => Engine.Step * timeScale;
        public static int frameCount { get; private set; }

        internal static void Advance()
        {
            frameCount++;
            unscaledDeltaTime = Engine.Step;
            deltaTime = Engine.Step * timeScale;
            timeD += deltaTime;
            unscaledD += Engine.Step;
        }

        internal static void Clear()
        {
            timeD = unscaledD = 0;
            deltaTime = unscaledDeltaTime = 0f;
            timeScale = 1f;
            frameCount = 0;
        }
    }
}
