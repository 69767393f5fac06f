/*
 * Authenticates the local user with Unity's Social API when the "main" scene starts. It records in
 * PlayerPrefs whether a login was attempted and whether it succeeded. A static instance lets other
 * scripts open the leaderboard UI and report the stored "ldscore" value to the board id set in
 * Awake.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class LeadboardManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake to the latest instance, so other scripts can call ShowLD and PostLD without
    /// holding a reference.
    /// </summary>
    public static LeadboardManager _instance;
    private string leaderboardID;

    private void Awake()
    {
        LeadboardManager._instance = this;
        // PostLD reports to this id, and it is assigned only here.
        this.leaderboardID = "YOUR_LEADERBOARD_ID";
    }

    private void Start()
    {
        if (Application.loadedLevelName != "main")
        {
            return;
        }
        // An askedlogin of 0 means no attempt has been recorded, so control skips this block and
        // reaches the unconditional Authenticate below.
        if (PlayerPrefs.GetInt("askedlogin") != 0)
        {
            // On later launches, authentication runs again only if the last attempt succeeded.
            // After a failure, playerloggedin is 0, so the user is not prompted again.
            if (PlayerPrefs.GetInt("askedlogin") == 1 && PlayerPrefs.GetInt("playerloggedin") == 1)
            {
                Social.localUser.Authenticate(delegate (bool success)
                {
                    if (!success)
                    {
                        Debug.Log("Authentication failed");
                        PlayerPrefs.SetInt("askedlogin", 1);
                        PlayerPrefs.SetInt("playerloggedin", 0);
                        return;
                    }
                    Debug.Log("Authentication successful");
                    Debug.Log("Username: " + Social.localUser.userName + "\nUser ID: " + Social.localUser.id + "\nIsUnderage: " + Social.localUser.underage);
                    PlayerPrefs.SetInt("askedlogin", 1);
                    PlayerPrefs.SetInt("playerloggedin", 1);
                });
            }
            return;
        }
        Social.localUser.Authenticate(delegate (bool success)
        {
            if (!success)
            {
                Debug.Log("Authentication failed");
                PlayerPrefs.SetInt("askedlogin", 1);
                PlayerPrefs.SetInt("playerloggedin", 0);
                return;
            }
            Debug.Log("Authentication successful");
            Debug.Log("Username: " + Social.localUser.userName + "\nUser ID: " + Social.localUser.id + "\nIsUnderage: " + Social.localUser.underage);
            PlayerPrefs.SetInt("askedlogin", 1);
            PlayerPrefs.SetInt("playerloggedin", 1);
        });
    }

    public void ShowLD()
    {
        // Needs SoundBase.Instance with an AudioSource, which plays the click before the platform
        // leaderboard opens.
        SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
        Social.ShowLeaderboardUI();
    }

    public void PostLD()
    {
        // Reports the integer stored under ldscore, which GetInt returns as 0 if never set. The
        // outcome is only logged.
        Social.ReportScore(PlayerPrefs.GetInt("ldscore"), this.leaderboardID, delegate (bool success)
        {
            Debug.Log(success ? "Reported score successfully" : "Failed to report score");
        });
    }
}
