/*
 * Hides the lock overlay of each level from 2 to 10 whose PlayerPrefs key, Lock2 to Lock10, holds
 * 1. Update repeats the nine checks every frame while checkLevels is true. T1 clears that flag one
 * second after the first frame's Invoke, which ends the checks.
 */
using UnityEngine;

public class LevelsLockCode : MonoBehaviour {
    public GameObject Lock2;
    public GameObject Lock3;
    public GameObject Lock4;
    public GameObject Lock5;
    public GameObject Lock6;
    public GameObject Lock7;
    public GameObject Lock8;
    public GameObject Lock9;
    public GameObject Lock10;
    /// <summary>
    /// True from Start until T1 runs; gates the lock checks in Update.
    /// </summary>
    bool checkLevels;
    // Use this for initialization
    void Start () {
        checkLevels = true;
    }
	
	// Update is called once per frame
	void Update () {
        if (checkLevels)
        {
            // GetInt returns 0 for a missing key, so a lock stays shown until something such as
            // PlayerPref1 stores 1 under its name.
            if (PlayerPrefs.GetInt("Lock2") == 1)
            {
                Lock2.SetActive(false);
            }
            if (PlayerPrefs.GetInt("Lock3") == 1)
            {
                Lock3.SetActive(false);
            }
            if (PlayerPrefs.GetInt("Lock4") == 1)
            {
                Lock4.SetActive(false);
            }
            if (PlayerPrefs.GetInt("Lock5") == 1)
            {
                Lock5.SetActive(false);
            }
            if (PlayerPrefs.GetInt("Lock6") == 1)
            {
                Lock6.SetActive(false);
            }
            if (PlayerPrefs.GetInt("Lock7") == 1)
            {
                Lock7.SetActive(false);
            }
            if (PlayerPrefs.GetInt("Lock8") == 1)
            {
                Lock8.SetActive(false);
            }
            if (PlayerPrefs.GetInt("Lock9") == 1)
            {
                Lock9.SetActive(false);
            }
            if (PlayerPrefs.GetInt("Lock10") == 1)
            {
                Lock10.SetActive(false);
            }
        }
        Invoke("T1", 1.0f);
    }
    void T1()
    {
        checkLevels = false;
    }
}
