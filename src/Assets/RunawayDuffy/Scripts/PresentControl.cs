/*
 * Handles the timed present: it holds a 6-hour interval, computes the remaining time from the
 * saved present timer, and grants random coins. CallPresent records the scene to return to before
 * switching to the present scene, and GetPresent both pays out and restarts the timer.
 */
namespace RunawayDuffy
{
    using SoldeTro;
    using System;
    using UnityEngine;

    public class PresentControl : SceneControl<PresentControl>
    {
        /// <summary>
        /// The interval between presents is 6 hours.
        /// </summary>
        private static TimeSpan interval = new TimeSpan(06, 0, 0);

        private static SceneCategory previousScene = SceneCategory.NONE;

        private const float SPECIALCHANCE = 0.02f;

        private const int MINCOIN = 150;

        private const int MAXCOIN = 250;

        private const int SPECIALMINCOIN = 250;

        private const int SPECIALMAXCOIN = 500;

        public static TimeSpan Interval
        {
            get
            {
                return interval;
            }
        }

        public static TimeSpan LastTime
        {
            get
            {
                // Remaining time is the interval minus the span reported for the present timer. A
                // span of 2 hours gives 4 hours left, and a span over 6 hours gives a negative
                // result.
                return interval - LocalFileSystem<FileSystem, GameData>.FileData.GetTimeSpanPresentTimer();
            }
        }

        public static void CallPresent(SceneCategory prevScene)
        {
            PreviousScene = prevScene;
            SoldeTro.SceneManager.Scene = SceneCategory.Present;
        }

        public static int GetPresent()
        {
            int present;

            // About 2% of draws take the special branch. Integer Random.Range excludes its
            // maximum, so payouts run 250 to 499 in the special branch and 150 to 249 otherwise.
            if (UnityEngine.Random.value <= SPECIALCHANCE)
            {
                present = UnityEngine.Random.Range(SPECIALMINCOIN, SPECIALMAXCOIN); 
                LocalFileSystem<FileSystem, GameData>.FileData.Coin += present;
            }
            else
            {
                present = UnityEngine.Random.Range(MINCOIN, MAXCOIN); 
                LocalFileSystem<FileSystem, GameData>.FileData.Coin += present;
            }

            // The timer is reset on every payout, so the 6-hour wait restarts from this moment.
            LocalFileSystem<FileSystem, GameData>.FileData.PresentTimer = System.DateTime.Now;

            return present;
        }

        public static bool IsTimeOver()
        {
            // Returns false while the hours, minutes and seconds of LastTime are all zero or more,
            // for example 1:30:00. At -0:10:00 the minutes are -10, so it returns true. Because
            // milliseconds are ignored, -0:00:00.5 still returns false.
            if (PresentControl.LastTime.Hours >= 00 && PresentControl.LastTime.Minutes >= 00 && PresentControl.LastTime.Seconds >= 00)
            {
                return false;
            }

            return true;
        }

        private void Start()
        {
            // Opening the present scene marks its tutorial as seen.
            if (!LocalFileSystem<FileSystem, GameData>.FileData.TutorialPresent)
            {
                LocalFileSystem<FileSystem, GameData>.FileData.TutorialPresent = true;
            }
        }
    }
}
