/*
 * Reports the locally saved best coin count to a Google Play Games leaderboard when enabled and
 * signed in, and opens the leaderboard on click, signing in first if needed.
 */
using UnityEngine;
using GooglePlayGames; 
using UnityEngine.SocialPlatforms; 
using GooglePlayGames.BasicApi; 

public class ShowLeaderBoard : MonoBehaviour
{
    private int bestCoins; 
    private string leaderboardId = "LEADERBOARD_ID_PLACEHOLDER";

    private void OnEnable()
    {
        // GetInt returns 0 if "BestCoins" was never saved.
        bestCoins = PlayerPrefs.GetInt("BestCoins"); 
        PlayGamesPlatform.Activate();
        if (Social.localUser.authenticated)
        {
            Social.ReportScore(bestCoins, leaderboardId, success => { });
        }
    }

    public void Clicked()
    {
        PlayGamesPlatform.Activate();

        if (!Social.localUser.authenticated)
        {
            // A failed sign-in leaves the leaderboard closed.
            Social.localUser.Authenticate((bool success) =>
            {
                if (success)
                {
                    ((PlayGamesPlatform)Social.Active).ShowLeaderboardUI();
                }
            });
        }
        else
        {
            ((PlayGamesPlatform)Social.Active).ShowLeaderboardUI();
        }
    }
}
