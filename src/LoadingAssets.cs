/*
 * At startup, turns vsync off with a 60 fps target, unpauses time and resets the CLevel, Levels,
 * Main and Restart1 keys, then loads Scene after 0.1 seconds.
 */
using UnityEngine;

public class LoadingAssets : MonoBehaviour {

	void Start () {
        QualitySettings.vSyncCount = 0;
        Application.targetFrameRate = 60;
        Time.timeScale = 1f;

        PlayerPrefs.SetInt("CLevel", 0);
        PlayerPrefs.SetInt("Levels", 0);
        PlayerPrefs.SetInt("Main", 1);
        PlayerPrefs.SetInt("Restart1", 0);

        Invoke("T1", 0.1f);
    }
    void T1()
    {
        Application.LoadLevelAsync("Scene");
    }
}
