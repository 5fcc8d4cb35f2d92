/*
 * Button handlers N1 to N10 each start a level. Each one removes the Medium banner that LosePoint
 * shows on the Game Over screen, restores time scale and audio, clears the Main and Levels keys,
 * stores a target level in CLevel and reloads Scene. N1 to N9 store 2 to 10, one more than their
 * own number, and N10 stores 1. RestartCode reads CLevel after the reload to choose which Lev
 * object to enable.
 */
using UnityEngine;

using UnityEngine.Advertisements;

public class NextCode : MonoBehaviour {
    
    bool Unity_Ad;
    bool Ad_Check;
    public GameObject Lev1;
    public GameObject Lev2;
    public GameObject Lev3;
    public GameObject Lev4;
    public GameObject Lev5;
    public GameObject Lev6;
    public GameObject Lev7;
    public GameObject Lev8;
    public GameObject Lev9;
    public GameObject Lev10;
    bool bonus;
    public static bool Check;
    // Use this for initialization
    void Start()
    {
        bonus = true;
        Unity_Ad = true;
    }
    /// <summary>
    /// Removes the Medium banner, resumes the audio that LosePoint.T2 paused and sets time scale
    /// back to 1 before the load.
    /// </summary>
    public void  N1()
    {

        admob.Admob.Instance().removeBanner("Medium");
        Time.timeScale = 1;
        AudioListener.pause = false;


        // Stores Main 0 and Levels 0, unlike the Main 1 that LoadingAssets stores before its own
        // load of Scene.
        PlayerPrefs.SetInt("Main", 0);
        PlayerPrefs.SetInt("Levels", 0);
        // Example: N1 stores 2, so after the reload RestartCode enables Lev2 and disables the
        // rest.
        PlayerPrefs.SetInt ("CLevel", 2);
		Application.LoadLevelAsync("Scene");
	}
	public void  N2()
    {
        admob.Admob.Instance().removeBanner("Medium");
        Time.timeScale = 1;
        AudioListener.pause = false;
       

        PlayerPrefs.SetInt("Main", 0);
        PlayerPrefs.SetInt("Levels", 0);
        PlayerPrefs.SetInt ("CLevel", 3);
		Application.LoadLevelAsync("Scene");
	}
	public void  N3()
    {
        admob.Admob.Instance().removeBanner("Medium");

        Time.timeScale = 1;
        AudioListener.pause = false;


        PlayerPrefs.SetInt("Main", 0);
        PlayerPrefs.SetInt("Levels", 0);
        PlayerPrefs.SetInt ("CLevel", 4);
		Application.LoadLevelAsync("Scene");
	}
	public void  N4()
    {

        admob.Admob.Instance().removeBanner("Medium");

        AudioListener.pause = false;
        Time.timeScale = 1;

        PlayerPrefs.SetInt("Main", 0);
        PlayerPrefs.SetInt("Levels", 0);
        PlayerPrefs.SetInt ("CLevel", 5);
		Application.LoadLevelAsync("Scene");
	}
	public void  N5()
    {

        admob.Admob.Instance().removeBanner("Medium");
        Time.timeScale = 1;
        AudioListener.pause = false;


        PlayerPrefs.SetInt("Main", 0);
        PlayerPrefs.SetInt("Levels", 0);
        PlayerPrefs.SetInt ("CLevel", 6);
		Application.LoadLevelAsync("Scene");
	}
	public void  N6()
    {

        admob.Admob.Instance().removeBanner("Medium");

        AudioListener.pause = false;
        Time.timeScale = 1;

        PlayerPrefs.SetInt("Main", 0);
        PlayerPrefs.SetInt("Levels", 0);
        PlayerPrefs.SetInt ("CLevel", 7);
		Application.LoadLevelAsync("Scene");
	}
	public void  N7()
    {

        admob.Admob.Instance().removeBanner("Medium");
        Time.timeScale = 1;
        AudioListener.pause = false;


        PlayerPrefs.SetInt("Main", 0);
        PlayerPrefs.SetInt("Levels", 0);
        PlayerPrefs.SetInt ("CLevel", 8);
		Application.LoadLevelAsync("Scene");
	}
	public void  N8()
    {

        admob.Admob.Instance().removeBanner("Medium");

        AudioListener.pause = false;
        Time.timeScale = 1;

        PlayerPrefs.SetInt("Main", 0);
        PlayerPrefs.SetInt("Levels", 0);
        PlayerPrefs.SetInt ("CLevel", 9);
		Application.LoadLevelAsync("Scene");
	}
	public void  N9()
    {



        admob.Admob.Instance().removeBanner("Medium");

        AudioListener.pause = false;
        Time.timeScale = 1;

        PlayerPrefs.SetInt("Main", 0);
        PlayerPrefs.SetInt("Levels", 0);
        PlayerPrefs.SetInt ("CLevel", 10);
		// 10 is the largest CLevel value that RestartCode handles.
		Application.LoadLevelAsync("Scene");
	}
	public void  N10()
    {

        admob.Admob.Instance().removeBanner("Medium");
        AudioListener.pause = false;
        Time.timeScale = 1;

        PlayerPrefs.SetInt("Main", 0);
        PlayerPrefs.SetInt("Levels", 0);
        // This is the only handler that does not add one. CLevel 1 sends play back to Lev1,
        // because RestartCode has no branch for 11.
        PlayerPrefs.SetInt ("CLevel", 1);
		Application.LoadLevelAsync("Scene");
	}

}
