/*
 * Ends the game two seconds after the player enters this trigger. It shows an ad and a banner,
 * hides both cars, shows the game-over panel, and pauses audio and time.
 */
using UnityEngine;

public class GameOverPlayerFall : MonoBehaviour {

	public GameObject Player_Car, Enemy_Car,GameOver;
    /// <summary>
    /// Limits the ad and banner to the first T1 call per instance, even if the trigger fires again.
    /// </summary>
    bool CheckAds;
    // Use this for initialization
    void Start () {
        CheckAds = true;
	}
	
	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player") {
						Invoke ("T1", 2);

				}
	}

	void T1(){
        if (CheckAds)
        {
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
            CheckAds= false;
        }
        Player_Car.SetActive(false);
        Enemy_Car.SetActive(false);
		GameOver.SetActive(true);
        AudioListener.pause = true;
        Time.timeScale = 0;
        

    }
}
