/*
 * Handles the menu, pause, exit and sound buttons, and keeps panels, audio and banners in step
 * with saved preferences. Buttons mostly write PlayerPrefs keys ("Sound", "Main", "Levels",
 * "CLevel") and raise the static Check_ flags. Update then reads those keys and toggles panels,
 * the camera and audio listeners, so the effect lands a frame later. Pause shows a full-screen ad
 * plus a banner tagged "Medium", which Resume, Restart and MainMenu remove. Restart and MainMenu
 * reload the same scene, and the saved keys decide which panels show after loading.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class ButtonsCode : MonoBehaviour
{
    /// <summary>
    /// These are static so a button press can set them and Update can act on them. Each stays true
    /// for about a second of scaled time, and during that second Update reapplies the matching
    /// panels every frame.
    /// </summary>
    public static bool Check_MainMenu, Check_Levels;
    public GameObject MainMenuAnim, MainMenuPannel, LevelsPannel, PausePannel;
    public GameObject Sound_ON_ICON, Sound_OFF_ICON, InternetAvaliability;
    /// <summary>
    /// Stays true until Update has applied the saved sound setting once after Start.
    /// </summary>
    private bool Check_Sound;
    /// <summary>
    /// Starts from the saved "Sound" on each Start, so the first toggle press flips what was saved.
    /// </summary>
    private int count;
    public AudioClip Click;
    void Start()
    {
        admob.Admob.Instance().removeBanner("Medium");
        admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner,admob.AdPosition.TOP_LEFT, 0, "defaultBanner");
        count = PlayerPrefs.GetInt("Sound");
        // Raising all three flags makes the first Update apply the saved sound, menu and
        // level-panel state.
        Check_Sound = true;
        Check_MainMenu = true;
        Check_Levels = true;
    }
    // Play Button
    public void Play()
    {
        // A "Sound" value of 0 means sound is on, and the click plays only then.
        if (PlayerPrefs.GetInt("Sound") == 0)
            AudioSource.PlayClipAtPoint(Click, transform.position);
        Check_MainMenu = true;
        Check_Levels = true;
        // Main 0 with Levels 1 makes Update hide the main menu, enable the car camera and show the
        // levels panel.
        PlayerPrefs.SetInt("Main", 0);
        PlayerPrefs.SetInt("Levels", 1);
        
    }
    public void RateUS()
    {
        if (PlayerPrefs.GetInt("Sound") == 0)
            AudioSource.PlayClipAtPoint(Click, transform.position);
        if (Application.internetReachability == NetworkReachability.NotReachable)
            InternetAvaliability.SetActive(true);
        else
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.racinggame");
    }
    public void MoreGames()
    {
        if (PlayerPrefs.GetInt("Sound") == 0)
            AudioSource.PlayClipAtPoint(Click, transform.position);
        if (Application.internetReachability == NetworkReachability.NotReachable)
            InternetAvaliability.SetActive(true);
        else
            Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");
    }
    public void Privacy()
    {
        if (PlayerPrefs.GetInt("Sound") == 0)
            AudioSource.PlayClipAtPoint(Click, transform.position);
        if (Application.internetReachability == NetworkReachability.NotReachable)
            InternetAvaliability.SetActive(true);
        else
            Application.OpenURL("https://studio.example/privacy-policy/");
    }
    public void Sound_ON_OFF()
    {

        // Trace: count 0 mutes, stores 1 and moves count to 1. Count 1 unmutes, stores 0 and
        // rereads it, giving 0. Any other stored value makes the button do nothing.
        if (count == 0)
        {
            Sound_ON_ICON.SetActive(false);
            Sound_OFF_ICON.SetActive(true);
            PlayerPrefs.SetInt("Sound", 1);
            AudioListener.pause = true;
            count++;
        }
        else if (count == 1)
        {
            Sound_ON_ICON.SetActive(true);
            Sound_OFF_ICON.SetActive(false);
            PlayerPrefs.SetInt("Sound", 0);
            AudioListener.pause = false;
            count = PlayerPrefs.GetInt("Sound");
        }
    }
    public void Back_Internet()
    {
        if (PlayerPrefs.GetInt("Sound") == 0)
            AudioSource.PlayClipAtPoint(Click, transform.position);
        InternetAvaliability.SetActive(false);
    }
    public GameObject AudioListener1, AudioListener2, RCCMainCamera, Loading;
    public void Exit()
    {
        if (PlayerPrefs.GetInt("Sound") == 0)
            AudioSource.PlayClipAtPoint(Click, transform.position);
        // This only shows the confirmation. Yes quits and NO hides it again, and both first set
        // Time.timeScale back to 1 after the Escape key set it to 0.
        ExitPannel.SetActive(true);
    }
    public void Yes()
    {
        Time.timeScale = 1;
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            AudioListener.pause = false;
            AudioSource.PlayClipAtPoint(Click, transform.position);
        }
        Application.Quit();
    }
    public void NO()
    {
        Time.timeScale = 1;
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            AudioListener.pause = false;
            AudioSource.PlayClipAtPoint(Click, transform.position);
        }
        ExitPannel.SetActive(false);
    }
    public GameObject ExitPannel;
    public void Pause()
    {
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            AudioListener.pause = true;
            AudioSource.PlayClipAtPoint(Click, transform.position);
        }
        // Unity Ads takes priority. The AdMob interstitial is shown only as a fallback and is
        // reloaded at once so a later pause has one ready.
        if(UnityEngine.Advertisements.Advertisement.IsReady()){
			UnityEngine.Advertisements.Advertisement.Show ();
		}else if(admob.Admob.Instance().isInterstitialReady()) {
			admob.Admob.Instance().showInterstitial();
			admob.Admob.Instance().loadInterstitial();
		}
        admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.BOTTOM_LEFT, 0, "Medium");
        PausePannel.SetActive(true);
        // Freezing scaled time stops gameplay and Invoke timers until Resume, Restart or MainMenu
        // sets it back to 1.
        Time.timeScale = 0;
    }
    // Resume Button
    public void Resume()
    {
        admob.Admob.Instance().removeBanner("Medium");
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            AudioListener.pause = false;
            AudioSource.PlayClipAtPoint(Click, transform.position);
        }
        PausePannel.SetActive(false);
        Time.timeScale = 1;
    }
    public void Restart()
    {
        admob.Admob.Instance().removeBanner("Medium");
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            AudioListener.pause = false;
            AudioSource.PlayClipAtPoint(Click, transform.position);
        }
        Check_MainMenu = true;
        Check_Levels = true;
        // Main 0 and Levels 0 send the reloaded scene straight into driving, with neither the menu
        // nor the levels panel shown.
        PlayerPrefs.SetInt("Main", 0);
        PlayerPrefs.SetInt("Levels", 0);

        Time.timeScale = 1;
        SceneManager.LoadSceneAsync("Scene");
    }
    public void MainMenu()
    {
        admob.Admob.Instance().removeBanner("Medium");
        if (PlayerPrefs.GetInt("Sound") == 0)
            AudioSource.PlayClipAtPoint(Click, transform.position);
        Loading.SetActive(true);
        Check_MainMenu = true;
        Check_Levels = true;
        // After the reload, Main 1 brings back the main menu, and CLevel is reset to 0.
        PlayerPrefs.SetInt("Main", 1);
        PlayerPrefs.SetInt("Levels", 0);
        PlayerPrefs.SetInt("CLevel", 0);
        
        Time.timeScale = 1;
        
        // The listener is unpaused here even when sound is muted. After the reload, Start raises
        // Check_Sound and Update pauses it again from the saved value.
        if (PlayerPrefs.GetInt("Sound") == 1)
        {
            AudioListener.pause = false;
        }
        Check_MainMenu = true;
        Check_Levels = true;
        SceneManager.LoadSceneAsync("Scene");
    }
    
    void Update()
    {
        // GetKey is true every frame the key is held, and each such frame freezes time and audio
        // and shows the exit panel.
        if (Input.GetKey(KeyCode.Escape))
        {
            Time.timeScale = 0;
            AudioListener.pause = true;
            ExitPannel.SetActive(true);
            
        }

        if (Check_Sound)
        {
            if (PlayerPrefs.GetInt("Sound") == 1)
            {
                Sound_ON_ICON.SetActive(false);
                Sound_OFF_ICON.SetActive(true);
                AudioListener.pause = true;
                Check_Sound = false;
            }
            else if (PlayerPrefs.GetInt("Sound") == 0)
            {
                Sound_ON_ICON.SetActive(true);
                Sound_OFF_ICON.SetActive(false);
                AudioListener.pause = false;
                Check_Sound = false;
            }
        }


        if (Check_MainMenu)
        {
            if (PlayerPrefs.GetInt("Main") == 1)
            {
                // On the menu the menu-side listener is enabled and the second one disabled. The
                // gameplay branch leaves both listeners as they are.
                AudioListener1.GetComponent<AudioListener>().enabled = true;
                AudioListener2.GetComponent<AudioListener>().enabled = false;
                MainMenuPannel.SetActive(true);
                MainMenuAnim.SetActive(true);
                RCCMainCamera.SetActive(false);
                
            }
            else
            {
                MainMenuPannel.SetActive(false);
                MainMenuAnim.SetActive(false);
                RCCMainCamera.SetActive(true);
                
            }

            // A clear is scheduled every frame while the flag is set, and the first one to fire
            // clears it. Invoke runs on scaled time, so while timeScale is 0 the flag stays set.
            Invoke("CheckMainMenu", 1);
            
        }
        if (Check_Levels)
        {
            if (PlayerPrefs.GetInt("Levels") == 1)
            {
                LevelsPannel.SetActive(true);
            }
            else
            {
                LevelsPannel.SetActive(false);
            }
            Invoke("CheckLevels", 1);

        }
    }
    void CheckMainMenu()
    {
        Check_MainMenu = false;
    }
    void CheckLevels()
    {
        Check_Levels = false;
    }
}
