// Stand-in for the sign-in and leaderboard service (Google Play Games' PlayGamesPlatform and
// Unity's Social): no network and no server; sign-in succeeds once the platform was activated,
// and the leaderboards are kept in Host.scores.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace GooglePlayGames
{
    public static class PlayGamesPlatform
    {
        public static bool DebugLogEnabled;

        public static void Activate()
        {
            Social.activated = true;
        }
    }
}

namespace UnityEngine
{
    public class LocalUser
    {
        public bool authenticated;

        public void Authenticate(Action<bool> callback)
        {
            authenticated = Social.activated;
            callback(authenticated);
        }
    }

    public static class Social
    {
        internal static bool activated;

        public static LocalUser localUser = new LocalUser();

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            if (localUser.authenticated)
                Host.scores[board] = score;
            callback(localUser.authenticated);
        }

        public static void ShowLeaderboardUI()
        {
            Console.WriteLine("leaderboards:");
            foreach (KeyValuePair<string, long> kv in Host.scores)
                Console.WriteLine("  " + kv.Key + " " + kv.Value);
        }

        public static void ShowAchievementsUI()
        {
            Console.WriteLine("achievements: none");
        }
    }
}
