// Stand-in for UnityEngine (Unity engine): Debug log, sent to a sink the host can replace; written for this project; not Unity's code.
using System;

namespace UnityEngine
{
    /// <summary>Log lines go to Sink (Console.WriteLine unless the host sets another).</summary>
    public static class Debug
    {
        public static Action<string> Sink = Console.WriteLine;

        public static void Log(object message) => Sink?.Invoke(Text(message));
        public static void LogWarning(object message) => Sink?.Invoke("Warning: " + Text(message));
        public static void LogError(object message) => Sink?.Invoke("Error: " + Text(message));

        static string Text(object message) => message == null ? "Null" : message.ToString();
    }
}
