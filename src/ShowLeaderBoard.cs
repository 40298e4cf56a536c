using UnityEngine;
using GooglePlayGames; 
using UnityEngine.SocialPlatforms; 
using GooglePlayGames.BasicApi; 

public class ShowLeaderBoard : MonoBehaviour
{
    private int temp1; 
    private string id1 = "LEADERBOARD_ID_PLACEHOLDER";

    private void OnEnable()
    {
        // Gives 0 when no best score is saved, so 0 gets reported.
        temp1 = PlayerPrefs.GetInt("BestCoins"); 
        // Activate makes Play Games the active Social platform, which the casts to
        // PlayGamesPlatform below rely on.
        PlayGamesPlatform.Activate();
        if (Social.localUser.authenticated)
        {
            Social.ReportScore(temp1, id1, success => { });
        }
    }

    public void Clicked()
    {
        PlayGamesPlatform.Activate();

        if (!Social.localUser.authenticated)
        {
            Social.localUser.Authenticate((bool success1) =>
            {
                if (success1)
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
