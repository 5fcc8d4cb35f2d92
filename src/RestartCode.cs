/*
 * Activates the level object chosen by the CLevel PlayerPrefs value and deactivates the other
 * nine. It also switches from AudioListener1 to AudioListener2 and sets master volume to 1.
 * NextCode stores CLevel before loading Scene, and values 1 to 10 pick Lev1 to Lev10. A value of
 * 0, which LoadingAssets stores, or any other value matches no branch and leaves everything as the
 * scene set it. Update reapplies the choice every frame while Check_Level is true, and T11 clears
 * the flag two seconds after the first frame's Invoke.
 */
using UnityEngine;

public class RestartCode : MonoBehaviour {


    /// <summary>
    /// Both objects need an AudioListener component, since each branch calls GetComponent on them
    /// and would throw a NullReferenceException if either one lacks it.
    /// </summary>
    public GameObject AudioListener1;
    public GameObject AudioListener2;

    /// <summary>
    /// All ten must be assigned, because every matching branch touches each of them.
    /// </summary>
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
    /// <summary>
    /// True from Start until T11 runs; gates the level selection in Update.
    /// </summary>
    bool Check_Level;
    /// <summary>
    /// Being static, one value is shared by all instances and survives scene loads. Start sets it
    /// to true, and nothing in this class reads it.
    /// </summary>
    public static bool Cam;
    // Use this for initialization
    void Start () {
        Cam = true;
        Check_Level = true;
    }
	void T1()
    {
      

    }
	// Update is called once per frame
	void Update () {
        // While this flag holds, the selection is reapplied every frame, so a Lev object that
        // other code switches on or off during the first two seconds is set back.
        if (Check_Level)
        {
            // Nothing in this method writes CLevel, so at most one branch runs per frame, though
            // the key is read again for each branch tested.
            if (PlayerPrefs.GetInt("CLevel") == 1)
            {
                // Disabling one listener while enabling the other leaves only one active, since
                // Unity warns when a scene has more than one enabled AudioListener.
                AudioListener1.GetComponent<AudioListener>().enabled = false;
                AudioListener2.GetComponent<AudioListener>().enabled = true;
                // AudioListener.volume is the static master volume, and 1 is full volume.
                AudioListener.volume = 1;
                // Example: CLevel 1 leaves Lev1 active and Lev2 to Lev10 inactive.
                Lev1.gameObject.SetActive(true);
                
                Lev2.gameObject.SetActive(false);
                Lev3.gameObject.SetActive(false);
                Lev4.gameObject.SetActive(false);
                Lev5.gameObject.SetActive(false);
                Lev6.gameObject.SetActive(false);
                Lev7.gameObject.SetActive(false);
                Lev8.gameObject.SetActive(false);
                Lev9.gameObject.SetActive(false);
                Lev10.gameObject.SetActive(false);
            }
            else if (PlayerPrefs.GetInt("CLevel") == 2)
            {
                AudioListener1.GetComponent<AudioListener>().enabled = false;
                AudioListener2.GetComponent<AudioListener>().enabled = true;
                AudioListener.volume = 1;
                Lev1.gameObject.SetActive(false);
               
                // CLevel 2, which NextCode.N1 stores, shows Lev2 only; the later branches follow
                // the same pattern.
                Lev2.gameObject.SetActive(true);
                Lev3.gameObject.SetActive(false);
                Lev4.gameObject.SetActive(false);
                Lev5.gameObject.SetActive(false);
                Lev6.gameObject.SetActive(false);
                Lev7.gameObject.SetActive(false);
                Lev8.gameObject.SetActive(false);
                Lev9.gameObject.SetActive(false);
                Lev10.gameObject.SetActive(false);
            }
            else if (PlayerPrefs.GetInt("CLevel") == 3)
            {
                AudioListener1.GetComponent<AudioListener>().enabled = false;
                AudioListener2.GetComponent<AudioListener>().enabled = true;
                AudioListener.volume = 1;
                Lev1.gameObject.SetActive(false);
                Lev2.gameObject.SetActive(false);
               
                Lev3.gameObject.SetActive(true);
                Lev4.gameObject.SetActive(false);
                Lev5.gameObject.SetActive(false);
                Lev6.gameObject.SetActive(false);
                Lev7.gameObject.SetActive(false);
                Lev8.gameObject.SetActive(false);
                Lev9.gameObject.SetActive(false);
                Lev10.gameObject.SetActive(false);
            }
            else if (PlayerPrefs.GetInt("CLevel") == 4)
            {
                AudioListener1.GetComponent<AudioListener>().enabled = false;
                AudioListener2.GetComponent<AudioListener>().enabled = true;
                AudioListener.volume = 1;
                Lev1.gameObject.SetActive(false);
                Lev2.gameObject.SetActive(false);
                Lev3.gameObject.SetActive(false);
               
                Lev4.gameObject.SetActive(true);
                Lev5.gameObject.SetActive(false);
                Lev6.gameObject.SetActive(false);
                Lev7.gameObject.SetActive(false);
                Lev8.gameObject.SetActive(false);
                Lev9.gameObject.SetActive(false);
                Lev10.gameObject.SetActive(false);
            }
            else if (PlayerPrefs.GetInt("CLevel") == 5)
            {
                AudioListener1.GetComponent<AudioListener>().enabled = false;
                AudioListener2.GetComponent<AudioListener>().enabled = true;
                AudioListener.volume = 1;
                Lev1.gameObject.SetActive(false);
                Lev2.gameObject.SetActive(false);
                Lev3.gameObject.SetActive(false);
                Lev4.gameObject.SetActive(false);
               
                // CLevel 5, which NextCode.N4 stores, shows Lev5 only.
                Lev5.gameObject.SetActive(true);
                Lev6.gameObject.SetActive(false);
                Lev7.gameObject.SetActive(false);
                Lev8.gameObject.SetActive(false);
                Lev9.gameObject.SetActive(false);
                Lev10.gameObject.SetActive(false);

            }
            else if (PlayerPrefs.GetInt("CLevel") == 6)
            {
                AudioListener1.GetComponent<AudioListener>().enabled = false;
                AudioListener2.GetComponent<AudioListener>().enabled = true;
                AudioListener.volume = 1;
                Lev1.gameObject.SetActive(false);
                Lev2.gameObject.SetActive(false);
                Lev3.gameObject.SetActive(false);
                Lev4.gameObject.SetActive(false);
                Lev5.gameObject.SetActive(false);
              
                Lev6.gameObject.SetActive(true);
                Lev7.gameObject.SetActive(false);
                Lev8.gameObject.SetActive(false);
                Lev9.gameObject.SetActive(false);
                Lev10.gameObject.SetActive(false);
            }
           else if (PlayerPrefs.GetInt("CLevel") == 7)
            {
                AudioListener1.GetComponent<AudioListener>().enabled = false;
                AudioListener2.GetComponent<AudioListener>().enabled = true;
                AudioListener.volume = 1;
                Lev1.gameObject.SetActive(false);
                Lev2.gameObject.SetActive(false);
                Lev3.gameObject.SetActive(false);
                Lev4.gameObject.SetActive(false);
                Lev5.gameObject.SetActive(false);
                Lev6.gameObject.SetActive(false);
               
                Lev7.gameObject.SetActive(true);
                Lev8.gameObject.SetActive(false);
                Lev9.gameObject.SetActive(false);
                Lev10.gameObject.SetActive(false);
            }
            else if (PlayerPrefs.GetInt("CLevel") == 8)
            {
                AudioListener1.GetComponent<AudioListener>().enabled = false;
                AudioListener2.GetComponent<AudioListener>().enabled = true;
                AudioListener.volume = 1;
                Lev1.gameObject.SetActive(false);
                Lev2.gameObject.SetActive(false);
                Lev3.gameObject.SetActive(false);
                Lev4.gameObject.SetActive(false);
                Lev5.gameObject.SetActive(false);
                Lev6.gameObject.SetActive(false);
                Lev7.gameObject.SetActive(false);
                
                Lev8.gameObject.SetActive(true);
                Lev9.gameObject.SetActive(false);
                Lev10.gameObject.SetActive(false);
            }
            else if (PlayerPrefs.GetInt("CLevel") == 9)
            {
                AudioListener1.GetComponent<AudioListener>().enabled = false;
                AudioListener2.GetComponent<AudioListener>().enabled = true;
                AudioListener.volume = 1;
                Lev1.gameObject.SetActive(false);
                Lev2.gameObject.SetActive(false);
                Lev3.gameObject.SetActive(false);
                Lev4.gameObject.SetActive(false);
                Lev5.gameObject.SetActive(false);
                Lev6.gameObject.SetActive(false);
                Lev7.gameObject.SetActive(false);
                Lev8.gameObject.SetActive(false);
                
                Lev9.gameObject.SetActive(true);
                Lev10.gameObject.SetActive(false);
            }
            else if (PlayerPrefs.GetInt("CLevel") == 10)
            {
                // This is the highest handled value. NextCode.N9 stores 10, and N10 stores 1 to
                // return to the first branch of this chain.
                AudioListener1.GetComponent<AudioListener>().enabled = false;
                AudioListener2.GetComponent<AudioListener>().enabled = true;
                AudioListener.volume = 1;
                Lev1.gameObject.SetActive(false);
                Lev2.gameObject.SetActive(false);
                Lev3.gameObject.SetActive(false);
                Lev4.gameObject.SetActive(false);
                Lev5.gameObject.SetActive(false);
                Lev6.gameObject.SetActive(false);
                Lev7.gameObject.SetActive(false);
                Lev8.gameObject.SetActive(false);
                Lev9.gameObject.SetActive(false);
                
                // CLevel 10 ends the chain. There is no else, so unmatched values fall through to
                // the Invoke below.
                Lev10.gameObject.SetActive(true);
            }







            // This sits inside the if, so it is scheduled once per checking frame. At 60 fps about
            // 120 T11 calls are queued within two seconds; the first to run ends the checks, and
            // the rest set the flag again.
            Invoke("T11", 2.0f);

        }
    }
    /// <summary>
    /// Only clears the flag; it does not undo the level chosen while checking.
    /// </summary>
    void T11()
    {
        Check_Level = false;
    }
}
