using System.Collections;
using System.Collections.Generic;
using Firebase.Messaging;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;


#if UNITY_IOS
using UnityEngine.SocialPlatforms.GameCenter;
#endif

public interface OneSignalPlatform
{
    void SetLogLevel(OneSignal.LOG_LEVEL logLevel, OneSignal.LOG_LEVEL visualLevel);
    void RegisterForPushNotifications();
    void SendTag(string tagName, string tagValue);
    void SendTags(IDictionary<string, string> tags);
    void GetTags();
    void DeleteTag(string key);
    void DeleteTags(IList<string> keys);
    void IdsAvailable();
    void SetSubscription(bool enable);
    void PostNotification(Dictionary<string, object> data);
    void SyncHashedEmail(string email);
    void PromptLocation();
}

public static class GooglePlayClass
{
    public const string achievement_albert_einsteins_iq_level = "YOUR_ACHIEVEMENT_ID_ALBERT_EINSTEIN";
    public const string achievement_the_highest_iq_level = "YOUR_ACHIEVEMENT_ID_HIGHEST_IQ";
    public const string achievement_galileo_galileis_iq_level = "YOUR_ACHIEVEMENT_ID_GALILEO_GALILEI";
    public const string achievement_stephen_hawkings_iq_level = "YOUR_ACHIEVEMENT_ID_STEPHEN_HAWKING";
    public const string achievement_bill_gatess_iq_level = "YOUR_ACHIEVEMENT_ID_BILL_GATES";
    public const string leaderboard_leaderboard = "YOUR_LEADERBOARD_ID";
}
public class MenuControler : MonoBehaviour
{

    
    [SerializeField]
    private Text highScore;
    [SerializeField]
    private AudioSource audioSource;
    [SerializeField]
    private Text PlayerName;

    [SerializeField]
    private GameObject MusicOnButton;
    [SerializeField]
    private GameObject MusicOffButton;

    bool thereIsConnection = true;
    private void Awake()
    {
   
        Application.targetFrameRate = 60;
        FirebaseMessaging.TokenReceived += OnTokenReceived;
        FirebaseMessaging.MessageReceived += OnMessageReceived;
    }
    private void OnDestroy()
    {
        FirebaseMessaging.TokenReceived -= OnTokenReceived;
        FirebaseMessaging.MessageReceived -= OnMessageReceived;
    }
    void Start()
    {

        StartCoroutine(CheckConnection());
        GoogleMobileAdsDemoScript.instanceAD.RequestBanner();
        GoogleMobileAdsDemoScript.instanceAD.bannerView.Show();
        PlayGamesPlatform.Activate();
        if (thereIsConnection)
        {
            Social.localUser.Authenticate((bool success) =>
            {
                if (!success)
                {
                    Debug.Log("Logging in; Failed");
                    return;
                }
            });
        }

        audioSource.PlayDelayed(0.5f);
        OneSignal.StartInit("YOUR_ONESIGNAL_APP_ID", null)
    .Settings(new Dictionary<string, bool>
    {
        { "kOSSettingsAutoPrompt", true },
        { "kOSSettingsInAppLaunchURL", true }
    })
    .EndInit();
        ReportScore(GameControler.instance.getHighScore());

        if (Social.localUser.authenticated == true)
        {
            PlayerName.text = Social.localUser.userName;
        }
        else
        {
            PlayerName.text = "X";
        }

        if (GameControler.instance.getFristTime() != 1)
        {

            GameControler.instance.setMusic("ON");

        }


        if (GameControler.instance.getHighScore() >= 12 && GameControler.instance.getHighScore() < 30)
        {

            Social.ReportProgress(GooglePlayClass.achievement_bill_gatess_iq_level, 100.0f, (bool success) =>
            {
            });
        }


        else if (GameControler.instance.getHighScore() >= 14 && GameControler.instance.getHighScore() < 80)
        {

            Social.ReportProgress(GooglePlayClass.achievement_galileo_galileis_iq_level, 100.0f, (bool success) =>
            {
            });
        }

        else if (GameControler.instance.getHighScore() >= 16 && GameControler.instance.getHighScore() < 150)
        {

            Social.ReportProgress(GooglePlayClass.achievement_stephen_hawkings_iq_level, 100.0f, (bool success) =>
            {
            });
        }

        else if (GameControler.instance.getHighScore() >= 18 && GameControler.instance.getHighScore() < 200)
        {

            Social.ReportProgress(GooglePlayClass.achievement_albert_einsteins_iq_level, 100.0f, (bool success) =>
            {
            });
        }

        else if (GameControler.instance.getHighScore() >= 200)
        {

            Social.ReportProgress(GooglePlayClass.achievement_the_highest_iq_level, 100.0f, (bool success) =>
            {
            });
        }



    }

    private static void HandleNotificationOpened(OSNotificationOpenedResult result)
    {
    }

    // Called when notification token is received
    public void OnTokenReceived(object sender, TokenReceivedEventArgs token)
    {
        UnityEngine.Debug.Log("Received Registration Token: " + token.Token);
    }

    // Called when notification is received
    public void OnMessageReceived(object sender, MessageReceivedEventArgs e)
    {
        UnityEngine.Debug.Log("Received a new message from: " + e.Message.From);
    }

    IEnumerator CheckConnection()
    {
        var startTime = Time.timeSinceLevelLoad;
        var ping = new Ping("8.8.8.8");
        while (true)
        {
            if (ping.isDone)
            {
                thereIsConnection = true;
                yield break;
            }
            else if (Time.timeSinceLevelLoad - startTime > 10)
            {
                thereIsConnection = false;
                yield break;
            }
            yield return new WaitForEndOfFrame();
        }
    }
    void Update()
    {
        if (GameControler.instance.getMusicStatus() == "ON")
        {
            MusicOnButton.SetActive(true);
            MusicOffButton.SetActive(false);

            audioSource.mute = false;
        }
        if (GameControler.instance.getMusicStatus() == "OFF")
        {
            MusicOnButton.SetActive(false);
            MusicOffButton.SetActive(true);
            audioSource.mute = true;
        }
        highScore.text = GameControler.instance.getHighScore().ToString();
        if (Social.localUser.authenticated == true)
        {
            PlayerName.text = Social.localUser.userName;
        }

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
    }
    public void ButtonStartGame()
    {
        SelectLevelAndPlay();
        GoogleMobileAdsDemoScript.instanceAD.bannerView.Destroy();
        GoogleMobileAdsDemoScript.instanceAD.bannerView.Hide();

    }
    public void ExitButton()
    {

        Application.Quit();
    }

    public void LevelButton()
    {
        SceneManager.LoadScene("Level");
        GoogleMobileAdsDemoScript.instanceAD.bannerView.Destroy();
        GoogleMobileAdsDemoScript.instanceAD.bannerView.Hide();
    }

    private void SelectLevelAndPlay()
    {
        if (GameControler.instance.getHighScore() < 10)
        {
            SceneManager.LoadScene("1");
        }
        else if (GameControler.instance.getHighScore() >= 10 && GameControler.instance.getHighScore() < 30)
        {
            SceneManager.LoadScene("2");
        }
        else if (GameControler.instance.getHighScore() >= 30 && GameControler.instance.getHighScore() < 60)
        {
            SceneManager.LoadScene("3");
        }
        else if (GameControler.instance.getHighScore() >= 60 && GameControler.instance.getHighScore() < 100)
        {
            SceneManager.LoadScene("4");
        }
        else if (GameControler.instance.getHighScore() >= 100 && GameControler.instance.getHighScore() < 150)
        {
            SceneManager.LoadScene("5");
        }
        else if (GameControler.instance.getHighScore() >= 150 && GameControler.instance.getHighScore() < 200)
        {
            SceneManager.LoadScene("6");
        }
        else if (GameControler.instance.getHighScore() >= 200) 
        {
            SceneManager.LoadScene("7");
        }
    }



    public void GooglePlayButton()
    {

        if (thereIsConnection)
        {
            Social.localUser.Authenticate((bool success) =>
            {
            });
        }
    }
    public void LeaderBoardButton()
    {
        if (Social.localUser.authenticated == true)
        {

            PlayGamesPlatform.Instance.ShowLeaderboardUI(GooglePlayClass.leaderboard_leaderboard);

        }

    }

    public void AchivmentsButton()
    {
        if (Social.localUser.authenticated == true)
        {

            Social.ShowAchievementsUI();

        }

    }
    private void ReportScore(int score)
    {
        if (Social.localUser.authenticated)
        {
            Social.ReportScore(score, GooglePlayClass.leaderboard_leaderboard, (bool success) =>
            {
            });
        }
    }





    public void MusicON()
    {
        GameControler.instance.setMusic("OFF");
        MusicOnButton.SetActive(false);
        MusicOffButton.SetActive(true);
    }

    public void MusicOF()
    {
        MusicOnButton.SetActive(true);
        MusicOffButton.SetActive(false);
        GameControler.instance.setMusic("ON");
    }


}
