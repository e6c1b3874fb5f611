// Stand-in for UnityEngine (Unity engine): Input with keys the host presses; no touches; written for this project; not Unity's code.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Input state: keys the host holds for one frame through SetKeyDown; no touches, no axes.</summary>
    public static class Input
    {
        static readonly HashSet<KeyCode> pending = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();

        public static bool multiTouchEnabled { get; set; } = true;
        public static bool backButtonLeavesApp { get; set; }
        public static int touchCount => 0;

        /// <summary>Host: holds the key during the next frame (GetKey and GetKeyDown are true in it).</summary>
        public static void SetKeyDown(KeyCode key) => pending.Add(key);

        public static bool GetKey(KeyCode key) => down.Contains(key);
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static float GetAxis(string axisName) => 0f;
        public static Touch GetTouch(int index) => default;
        public static string[] GetJoystickNames() => new string[0];

        internal static void BeginFrame()
        {
            down.UnionWith(pending);
            pending.Clear();
        }

        internal static void EndFrame() => down.Clear();

        internal static void Clear()
        {
            pending.Clear();
            down.Clear();
        }
    }

    public enum KeyCode { None = 0, Escape = 27 }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    /// <summary>A touch on the screen (the host sends none).</summary>
    public struct Touch
    {
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public TouchPhase phase { get; set; }
    }
}
