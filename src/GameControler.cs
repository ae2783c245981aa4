using UnityEngine;

/// <summary>
/// Keeps the player's best score and music choice in PlayerPrefs, so they last from one start to the next.
/// </summary>
public class GameControler : MonoBehaviour
{
    public static GameControler instance;

    private int fristTime;

    void Awake()
    {
        instance = this;
        // 0 on the very first start only; from then on the player's music choice is kept.
        fristTime = PlayerPrefs.GetInt("FristTime");
        PlayerPrefs.SetInt("FristTime", 1);
    }

    public int getHighScore()
    {
        return PlayerPrefs.GetInt("HighScore");
    }

    public int getFristTime()
    {
        return fristTime;
    }

    public string getMusicStatus()
    {
        return PlayerPrefs.GetString("Music");
    }

    public void setMusic(string status)
    {
        PlayerPrefs.SetString("Music", status);
    }
}
