// Stand-in for UnityEngine.Advertisements (Unity Ads SDK): shows nothing and reports every video as finished, written for this project; not Unity's code.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed = 0, Skipped = 1, Finished = 2 }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        public static bool IsReady() => true;

        /// Logs and calls the callback with Finished at once.
        public static void Show(string placementId, ShowOptions options)
        {
            Debug.Log("[ads] rewarded video shown");
            options?.resultCallback?.Invoke(ShowResult.Finished);
        }
    }
}
