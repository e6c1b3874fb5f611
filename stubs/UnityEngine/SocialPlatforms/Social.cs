// Stand-in for UnityEngine.Social and UnityEngine.SocialPlatforms (Unity engine): the social API over a settable platform, local by default, written for this project; not Unity's code.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    /// <summary>
    /// Only userName is declared here, while Unity's IUserProfile also has id, isFriend, state and
    /// image.
    /// </summary>
    public interface IUserProfile
    {
        string userName { get; }
    }

    public interface ILocalUser : IUserProfile
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }

    /// <summary>
    /// Unity's ISocialPlatform also has members to load users, achievements and scores and
    /// ShowLeaderboardUI; only these four are here.
    /// </summary>
    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportProgress(string achievementID, double progress, Action<bool> callback);
        void ReportScore(long score, string board, Action<bool> callback);
        void ShowAchievementsUI();
    }

    /// The default platform: a local player who signs in at once; it logs and keeps progress and best scores.
    public class LocalSocialPlatform : ISocialPlatform, ILocalUser
    {
        public readonly Dictionary<string, double> Progress = new Dictionary<string, double>();
        public readonly Dictionary<string, long> Scores = new Dictionary<string, long>();

        public ILocalUser localUser => this;
        public string userName => "Local Player";
        public bool authenticated { get; private set; }

        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            Debug.Log("[social] signed in as " + userName);
            callback?.Invoke(true);
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Progress[achievementID] = Math.Max(progress, Progress.TryGetValue(achievementID, out double p) ? p : 0);
            Debug.Log("[social] achievement " + achievementID + " " + progress + "%");
            callback?.Invoke(true);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            Scores[board] = Math.Max(score, Scores.TryGetValue(board, out long s) ? s : long.MinValue);
            Debug.Log("[social] score " + score + " on " + board);
            callback?.Invoke(true);
        }

        public void ShowAchievementsUI() => Debug.Log("[social] achievements UI");
    }
}

namespace UnityEngine
{
    /// Forwards to Active, which a platform (Google Play Games) can replace.
    public static class Social
    {
        private static ISocialPlatform active;

        public static ISocialPlatform Active
        {
            get => active ??= new LocalSocialPlatform();
            set => active = value;
        }

        public static ILocalUser localUser => Active.localUser;
        public static void ReportProgress(string achievementID, double progress, Action<bool> callback) => Active.ReportProgress(achievementID, progress, callback);
        public static void ReportScore(long score, string board, Action<bool> callback) => Active.ReportScore(score, board, callback);
        public static void ShowAchievementsUI() => Active.ShowAchievementsUI();
    }
}
