// Stand-in for Google Play Games plugin: local player, scores and saved games kept on this machine; our own code, not Google's.
using System;
using System.Collections.Generic;
using System.Linq;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        static PlayGamesClientConfiguration configuration;
        static PlayGamesPlatform instance;
        static readonly Dictionary<string, double> achievements = new Dictionary<string, double>();
        static readonly Dictionary<string, long> scores = new Dictionary<string, long>();
        readonly PlayGamesLocalUser user = new PlayGamesLocalUser();
        readonly ISavedGameClient savedGame = new LocalSavedGameClient();

        static PlayGamesPlatform()
        {
            Engine.Resetting += () => { achievements.Clear(); scores.Clear(); };
        }

        public static bool DebugLogEnabled { get; set; }
        public static PlayGamesPlatform Instance { get { return instance ?? (instance = new PlayGamesPlatform()); } }
        /// <summary>Reported progress per achievement id (100 = unlocked); cleared on Engine.Reset.</summary>
        public static IReadOnlyDictionary<string, double> Achievements { get { return achievements; } }
        /// <summary>Best reported score per leaderboard id; cleared on Engine.Reset.</summary>
        public static IReadOnlyDictionary<string, long> Scores { get { return scores; } }

        public static void InitializeInstance(PlayGamesClientConfiguration config)
        {
            configuration = config;
        }

        public static PlayGamesPlatform Activate()
        {
            Social.Active = Instance;
            Log("Activate: PlayGamesPlatform is Social.Active");
            return Instance;
        }

        internal static void Log(string message)
        {
            Debug.Log("[PlayGames] " + message);
        }

        public ILocalUser localUser { get { return user; } }
        public ISavedGameClient SavedGame { get { return configuration != null && configuration.SavedGamesEnabled ? savedGame : null; } }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            bool ok = user.authenticated;
            if (ok)
            {
                double old;
                achievements.TryGetValue(achievementID, out old);
                achievements[achievementID] = Math.Max(old, progress);
            }
            Log("ReportProgress " + achievementID + " " + progress + (ok ? "" : " refused: not signed in"));
            if (callback != null) callback(ok);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            bool ok = user.authenticated;
            if (ok)
            {
                long old;
                scores[board] = scores.TryGetValue(board, out old) ? Math.Max(old, score) : score;
            }
            Log("ReportScore " + board + " " + score + (ok ? "" : " refused: not signed in"));
            if (callback != null) callback(ok);
        }

        public void ShowAchievementsUI()
        {
            // This only logs the stored progress; the real plugin opens the Play Games
            // achievements screen.
            Log("ShowAchievementsUI: " + (achievements.Count == 0 ? "no achievements"
                : string.Join(", ", achievements.OrderBy(a => a.Key, StringComparer.Ordinal).Select(a => a.Key + " " + a.Value + "%"))));
        }

        public void ShowLeaderboardUI(string leaderboardId)
        {
            long best;
            Log("ShowLeaderboardUI " + leaderboardId + ": " + (scores.TryGetValue(leaderboardId, out best) ? user.userName + " " + best : "no score"));
        }

        public void LoadScores(string leaderboardId, LeaderboardStart start, int rowCount, LeaderboardCollection collection,
            LeaderboardTimeSpan timeSpan, Action<LeaderboardScoreData> callback)
        {
            Log("LoadScores " + leaderboardId + " " + start + " " + rowCount);
            // The callback always gets scores data that holds only the board id, with no rows and
            // no stored best score. The real plugin loads the board's entries from the Play Games
            // service.
            if (callback != null) callback(new LeaderboardScoreData { Id = leaderboardId });
        }
    }

    /// <summary>The local player: signs in at once under the name in DUFFY_PLAYER, or "Player".</summary>
    public class PlayGamesLocalUser : ILocalUser
    {
        public bool authenticated { get; private set; }
        public string userName { get; private set; }

        public void Authenticate(Action<bool> callback)
        {
            string name = Environment.GetEnvironmentVariable("DUFFY_PLAYER");
            userName = string.IsNullOrEmpty(name) ? "Player" : name;
            authenticated = true;
            PlayGamesPlatform.Log("Signed in as " + userName);
            if (callback != null) callback(true);
        }
    }
}
