/*
 * Drives a level picker in two steps. Each public LevelN call plays a click when the Sound
 * preference is 0, sets Restart1 to 0, shows LoadingPannel and hides Pannel. One second later it
 * hands over to the matching LeN, which stores N as CLevel in PlayerPrefs, turns on the camera and
 * the first audio listener, and leaves only level object LN active. Back changes no GameObject; it
 * resets CLevel to 0 and sets flags on ButtonsCode and the Main and Levels preferences.
 */
using UnityEngine;
using UnityEngine.Analytics;

public class SelectLevel : MonoBehaviour
{
    public AudioClip Click;
    public GameObject RCCMainCamera;
    public GameObject AudioListener1;
    public GameObject AudioListener2;
    public GameObject LoadingPannel;

    /// <summary>
    /// These are the level roots. Each LeN activates its own one and deactivates the other nine, so
    /// all ten must be assigned, or the call stops partway and leaves Pannel and LoadingPannel
    /// unchanged.
    /// </summary>
    public GameObject L1, L2, L3, L4, L5, L6, L7, L8, L9, L10;

    public GameObject Pannel;

    int count;

    /// <summary>
    /// Because it is static, one value is shared by every SelectLevel instance and outlives scene
    /// loads. Start sets it back to true each time a SelectLevel starts.
    /// </summary>
    public static bool OnlyOnce1;
    bool OnlyOnce;
    void Start()
    {
        OnlyOnce = true;
        count = 0;
        OnlyOnce1 = true;
    }

    void Update()
    {
        
    }

    /// <summary>
    /// Finishes the switch into level 1, one second after Level1 scheduled it. It is reached only
    /// through Invoke by its string name, so renaming it breaks Level1 at run time with no compile
    /// error. Le2 to Le10 repeat these steps for their own number.
    /// </summary>
    void Le1()
    {
        // CLevel holds the chosen level number, 1 here, inside the 1 to 10 range these methods
        // write. Back sets it to 0.
        PlayerPrefs.SetInt("CLevel", 1);
        RCCMainCamera.SetActive(true);
        // Only one of the two listeners is left enabled, because Unity expects a single active
        // AudioListener in a scene.
        AudioListener1.GetComponent<AudioListener>().enabled = true;
        AudioListener2.GetComponent<AudioListener>().enabled = false;

        // Exactly one level root stays on. For Le1 that is L1, and the other nine are switched off
        // in case an earlier pick left one active.
        L1.SetActive(true);
        L2.SetActive(false);
        L3.SetActive(false);
        L4.SetActive(false);
        L5.SetActive(false);
        L6.SetActive(false);
        L7.SetActive(false);
        L8.SetActive(false);
        L9.SetActive(false);
        L10.SetActive(false);
        Pannel.SetActive(false);
        // Hiding LoadingPannel here ends the loading screen that Level1 turned on a second
        // earlier.
        LoadingPannel.SetActive(false);
    }

    /// <summary>
    /// Same steps as Le1, with CLevel set to 2 and only L2 left active.
    /// </summary>
    void Le2()
    {
        PlayerPrefs.SetInt("CLevel", 2);
        RCCMainCamera.SetActive(true);
        AudioListener1.GetComponent<AudioListener>().enabled = true;
        AudioListener2.GetComponent<AudioListener>().enabled = false;

        L1.SetActive(false);
        L2.SetActive(true);
        L3.SetActive(false);
        L4.SetActive(false);
        L5.SetActive(false);
        L6.SetActive(false);
        L7.SetActive(false);
        L8.SetActive(false);
        L9.SetActive(false);
        L10.SetActive(false);
        Pannel.SetActive(false);
        LoadingPannel.SetActive(false);
    }

    /// <summary>
    /// Same steps as Le1, with CLevel set to 3 and only L3 left active.
    /// </summary>
    void Le3()
    {
        PlayerPrefs.SetInt("CLevel", 3);
        RCCMainCamera.SetActive(true);
        AudioListener1.GetComponent<AudioListener>().enabled = true;
        AudioListener2.GetComponent<AudioListener>().enabled = false;

        L1.SetActive(false);
        L2.SetActive(false);
        L3.SetActive(true);
        L4.SetActive(false);
        L5.SetActive(false);
        L6.SetActive(false);
        L7.SetActive(false);
        L8.SetActive(false);
        L9.SetActive(false);
        L10.SetActive(false);
        Pannel.SetActive(false);
        LoadingPannel.SetActive(false);
    }

    void Le4()
    {
        PlayerPrefs.SetInt("CLevel", 4);
        RCCMainCamera.SetActive(true);
        AudioListener1.GetComponent<AudioListener>().enabled = true;
        AudioListener2.GetComponent<AudioListener>().enabled = false;

        L1.SetActive(false);
        L2.SetActive(false);
        L3.SetActive(false);
        L4.SetActive(true);
        L5.SetActive(false);
        L6.SetActive(false);
        L7.SetActive(false);
        L8.SetActive(false);
        L9.SetActive(false);
        L10.SetActive(false);
        Pannel.SetActive(false);
        LoadingPannel.SetActive(false);
    }

    void Le5()
    {
        PlayerPrefs.SetInt("CLevel", 5);
        RCCMainCamera.SetActive(true);
        AudioListener1.GetComponent<AudioListener>().enabled = true;
        AudioListener2.GetComponent<AudioListener>().enabled = false;

        L1.SetActive(false);
        L2.SetActive(false);
        L3.SetActive(false);
        L4.SetActive(false);
        L5.SetActive(true);
        L6.SetActive(false);
        L7.SetActive(false);
        L8.SetActive(false);
        L9.SetActive(false);
        L10.SetActive(false);
        Pannel.SetActive(false);
        LoadingPannel.SetActive(false);
    }

    void Le6()
    {
        PlayerPrefs.SetInt("CLevel", 6);
        RCCMainCamera.SetActive(true);
        AudioListener1.GetComponent<AudioListener>().enabled = true;
        AudioListener2.GetComponent<AudioListener>().enabled = false;

        L1.SetActive(false);
        L2.SetActive(false);
        L3.SetActive(false);
        L4.SetActive(false);
        L5.SetActive(false);
        L6.SetActive(true);
        L7.SetActive(false);
        L8.SetActive(false);
        L9.SetActive(false);
        L10.SetActive(false);
        Pannel.SetActive(false);
        LoadingPannel.SetActive(false);
    }

    void Le7()
    {
        PlayerPrefs.SetInt("CLevel", 7);
        RCCMainCamera.SetActive(true);
        AudioListener1.GetComponent<AudioListener>().enabled = true;
        AudioListener2.GetComponent<AudioListener>().enabled = false;

        L1.SetActive(false);
        L2.SetActive(false);
        L3.SetActive(false);
        L4.SetActive(false);
        L5.SetActive(false);
        L6.SetActive(false);
        L7.SetActive(true);
        L8.SetActive(false);
        L9.SetActive(false);
        L10.SetActive(false);
        Pannel.SetActive(false);
        LoadingPannel.SetActive(false);
    }

    void Le8()
    {
        PlayerPrefs.SetInt("CLevel", 8);
        RCCMainCamera.SetActive(true);
        AudioListener1.GetComponent<AudioListener>().enabled = true;
        AudioListener2.GetComponent<AudioListener>().enabled = false;

        L1.SetActive(false);
        L2.SetActive(false);
        L3.SetActive(false);
        L4.SetActive(false);
        L5.SetActive(false);
        L6.SetActive(false);
        L7.SetActive(false);
        L8.SetActive(true);
        L9.SetActive(false);
        L10.SetActive(false);
        Pannel.SetActive(false);
        LoadingPannel.SetActive(false);
    }

    void Le9()
    {
        PlayerPrefs.SetInt("CLevel", 9);
        RCCMainCamera.SetActive(true);
        AudioListener1.GetComponent<AudioListener>().enabled = true;
        AudioListener2.GetComponent<AudioListener>().enabled = false;

        L1.SetActive(false);
        L2.SetActive(false);
        L3.SetActive(false);
        L4.SetActive(false);
        L5.SetActive(false);
        L6.SetActive(false);
        L7.SetActive(false);
        L8.SetActive(false);
        L9.SetActive(true);
        L10.SetActive(false);
        Pannel.SetActive(false);
        LoadingPannel.SetActive(false);
    }

    /// <summary>
    /// The last of the series: it stores CLevel 10 and leaves only L10 active.
    /// </summary>
    void Le10()
    {
        PlayerPrefs.SetInt("CLevel", 10);
        RCCMainCamera.SetActive(true);
        AudioListener1.GetComponent<AudioListener>().enabled = true;
        AudioListener2.GetComponent<AudioListener>().enabled = false;

        L1.SetActive(false);
        L2.SetActive(false);
        L3.SetActive(false);
        L4.SetActive(false);
        L5.SetActive(false);
        L6.SetActive(false);
        L7.SetActive(false);
        L8.SetActive(false);
        L9.SetActive(false);
        L10.SetActive(true);
        Pannel.SetActive(false);
        LoadingPannel.SetActive(false);
    }

    /// <summary>
    /// Starts the switch to level 1. The loading screen is shown at once, and the real change is
    /// deferred to Le1 by one second, so the loading panel appears before the level objects are
    /// swapped. Level2 to Level10 do the same with their own LeN.
    /// </summary>
    public void Level1()
    {
        // The click plays only when Sound is 0. GetInt also returns 0 for a key that was never
        // set, so a fresh install plays clicks.
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            AudioSource.PlayClipAtPoint(Click, transform.position);
        }
        // Restart1 is cleared on every level pick, before the delayed switch runs.
        PlayerPrefs.SetInt("Restart1", 0);
        LoadingPannel.SetActive(true);
        // The delay is one second, and Le1 is looked up by name when the timer fires. Calling
        // Level1 twice within that second schedules Le1 twice.
        Invoke("Le1", 1.0f);
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
        }
        // Pannel is hidden right away and hidden again by Le1 when the delayed call runs.
        Pannel.SetActive(false);
    }
    public void Level2()
    {
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            AudioSource.PlayClipAtPoint(Click, transform.position);
        }
        PlayerPrefs.SetInt("Restart1", 0);
        LoadingPannel.SetActive(true);
        // Same flow as Level1, handing over to Le2 after one second.
        Invoke("Le2", 1.0f);
        Pannel.SetActive(false);
    }
    public void Level3()
    {
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            AudioSource.PlayClipAtPoint(Click, transform.position);
        }
        PlayerPrefs.SetInt("Restart1", 0);
        LoadingPannel.SetActive(true);
        Invoke("Le3", 1.0f);
        Pannel.SetActive(false);
    }

    public void Level4()
    {
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            AudioSource.PlayClipAtPoint(Click, transform.position);
        }
        PlayerPrefs.SetInt("Restart1", 0);
        LoadingPannel.SetActive(true);
        Invoke("Le4", 1.0f);
        Pannel.SetActive(false);
    }
    public void Level5()
    {
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            AudioSource.PlayClipAtPoint(Click, transform.position);
        }
        PlayerPrefs.SetInt("Restart1", 0);
        LoadingPannel.SetActive(true);
        Invoke("Le5", 1.0f);
        Pannel.SetActive(false);
    }
    public void Level6()
    {
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            AudioSource.PlayClipAtPoint(Click, transform.position);
        }
        PlayerPrefs.SetInt("Restart1", 0);
        LoadingPannel.SetActive(true);
        Invoke("Le6", 1.0f);
        Pannel.SetActive(false);
    }
    public void Level7()
    {
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            AudioSource.PlayClipAtPoint(Click, transform.position);
        }
        PlayerPrefs.SetInt("Restart1", 0);
        LoadingPannel.SetActive(true);
        Invoke("Le7", 1.0f);
        Pannel.SetActive(false);
    }
    public void Level8()
    {
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            AudioSource.PlayClipAtPoint(Click, transform.position);
        }
        PlayerPrefs.SetInt("Restart1", 0);
        LoadingPannel.SetActive(true);
        Invoke("Le8", 1.0f);
        Pannel.SetActive(false);
    }
    public void Level9()
    {
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            AudioSource.PlayClipAtPoint(Click, transform.position);
        }
        PlayerPrefs.SetInt("Restart1", 0);
        LoadingPannel.SetActive(true);
        Invoke("Le9", 1.0f);
        Pannel.SetActive(false);
    }
    public void Level10()
    {
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            AudioSource.PlayClipAtPoint(Click, transform.position);
        }
        PlayerPrefs.SetInt("Restart1", 0);
        LoadingPannel.SetActive(true);
        // Same flow as Level1, handing over to Le10 after one second.
        Invoke("Le10", 1.0f);
        Pannel.SetActive(false);
    }

    /// <summary>
    /// Leaves the level list without touching any GameObject here. It only plays the click and
    /// updates the static ButtonsCode flags and three preferences.
    /// </summary>
    public void Back()
    {
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            AudioSource.PlayClipAtPoint(Click, transform.position);
        }
        // These two static flags are shared with ButtonsCode and are set before the preferences
        // are written.
        ButtonsCode.Check_Levels = true;
        ButtonsCode.Check_MainMenu = true;
        // CLevel goes back to 0, outside the 1 to 10 range the LeN methods store, while Main
        // becomes 1 and Levels 0.
        PlayerPrefs.SetInt("CLevel", 0);
        PlayerPrefs.SetInt("Main", 1);
        PlayerPrefs.SetInt("Levels", 0);
    }
}
