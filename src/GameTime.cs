/*
 * Counts down a level timer shown as mm:ss. When it runs out, it shows an ad and a banner, freezes
 * time and shows the game-over panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameTime : MonoBehaviour
{
    bool Unity_Ad,Ad_Check;
    public Text DisplayTime;
    public static bool timestop;
    public GameObject GameOver;
    public float at;
    float differences;
    public int Seconds = 5; //initial time in seconds
    public bool showgui = false;

    bool CheckGameOver;
    bool OnlyOnce;
    void Start()
    {
        CheckGameOver = true;
        OnlyOnce = true;
        Unity_Ad = true;
        Time.timeScale = 1;
        timestop = true;
    }
    // Update is called once per frame
    void Update()
    {
        at += Time.deltaTime;
        // Each full second of scaled time shows the current value and then decrements it. When the
        // static timestop is false, the countdown holds.
        if (at >= 1f && timestop == true)
        {
            DisplayTime.text = FormatTime();//display
            Seconds--;
            at = 0;
        }

        //gameover
        if (Seconds == -2 && CheckGameOver)
        {
            AudioListener.pause = true;
            if (UnityEngine.Advertisements.Advertisement.IsReady())
            {
                UnityEngine.Advertisements.Advertisement.Show();
            }

            else if (admob.Admob.Instance().isInterstitialReady())
            {
                admob.Admob.Instance().showInterstitial();
                admob.Admob.Instance().loadInterstitial();
            }
            admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.BOTTOM_LEFT, 0, "Medium");
            Time.timeScale = 0;
            GameOver.SetActive(true);
            CheckGameOver = false;
        }
    }
    string FormatTime()
    {
        // Example: 75 gives 1 minute and 15 seconds, which formats as "01:15".
        int minutes = Seconds / 60;
        int seconds = Seconds % 60;
        return minutes.ToString("D2") + ":" + seconds.ToString("D2");
    }
}
