// Stand-in for the Google Play Games plug-in, a sign-in service that is not rebuilt. It signs in the
// player named by the PLAY_GAMES_PLAYER setting and keeps each player's scores and achievements for
// this run only.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        public static PlayGamesPlatform Instance { get; } = new PlayGamesPlatform();

        readonly Dictionary<(string player, string board), long> best = new Dictionary<(string, string), long>();
        readonly List<(string player, string achievement)> unlocked = new List<(string, string)>();

        public ILocalUser localUser => this;
        public bool authenticated { get; private set; }
        public string userName { get; private set; }

        public static PlayGamesPlatform Activate()
        {
            Social.Active = Instance;
            return Instance;
        }

        // With no player set, sign-in fails, as on a device with no account.
        public void Authenticate(Action<bool> callback)
        {
            userName = Environment.GetEnvironmentVariable("PLAY_GAMES_PLAYER");
            authenticated = !string.IsNullOrEmpty(userName);
            callback(authenticated);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (authenticated)
            {
                best[(userName, board)] = Math.Max(score, best.GetValueOrDefault((userName, board)));
            }
            callback(authenticated);
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (authenticated && progress >= 100 && !unlocked.Contains((userName, achievementID)))
            {
                unlocked.Add((userName, achievementID));
            }
            callback(authenticated);
        }

        public void ShowLeaderboardUI(string board)
        {
            Debug.Log("Leaderboard " + board + ": " + userName + " " + best.GetValueOrDefault((userName, board)));
        }

        public void ShowAchievementsUI()
        {
            Debug.Log("Achievements unlocked: [" + string.Join(", ", unlocked.Where(a => a.player == userName).Select(a => a.achievement)) + "]");
        }
    }
}
