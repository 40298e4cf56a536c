// Stand-in for Google Play Games: sign-in always succeeds, reported scores are kept per board and
// the leaderboard screen is printed.
using System;
using System.Collections.Generic;
using System.Linq;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        readonly PlayGamesUser user = new PlayGamesUser();
        readonly Dictionary<string, long> scores = new Dictionary<string, long>();

        public static void Activate()
        {
            if (!(Social.Active is PlayGamesPlatform))
            {
                Social.Active = new PlayGamesPlatform();
            }
        }

        public ILocalUser localUser
        {
            get { return user; }
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            long best;
            // Keeps the higher score and calls back before returning; the real service answers
            // later and ranks each board by its own sort order.
            scores[board] = scores.TryGetValue(board, out best) ? Math.Max(best, score) : score;
            Engine.Print("Play Games: score " + score + " reported to " + board);
            callback(true);
        }

        public void ShowLeaderboardUI()
        {
            Engine.Print("Play Games: leaderboard" + string.Concat(scores.Select(s => " " + s.Key + " " + s.Value)));
        }
    }
}

namespace GooglePlayGames.BasicApi
{
    public class PlayGamesUser : ILocalUser
    {
        public bool authenticated { get; private set; }

        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            Engine.Print("Play Games: signed in");
            callback(true);
        }
    }
}
