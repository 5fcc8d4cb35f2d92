/*
 * Runs the level-win sequence when the player reaches the finish trigger. It logs an analytics
 * event and swaps the controls for the win banner. It freezes the car after half a second. After
 * four seconds it shows an ad, hides the car and opens the level-complete panel.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Analytics;

public class FinishPoint : MonoBehaviour {
	public GameObject Finish_Particle;
    public GameObject Prado;
	public GameObject Finsih_Point;
	public GameObject ControlPannel,YouWin,LevelComplete;

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player") {
						// Disabling the finish collider keeps the sequence from starting twice.
						Finsih_Point.GetComponent<BoxCollider>().enabled = false;
						Finish_Particle.SetActive (true);
						Invoke ("T1", 0);

			} 

			
	}

	void T1(){
        Analytics.CustomEvent("level_complete_V18", new Dictionary<string, object>
            {
                {"level_index", PlayerPrefs.GetInt("CLevel")},
            });
        ControlPannel.SetActive (false);
		YouWin.SetActive (true);
		// Both delays count from T1, so T3 runs at 0.5 s and T2 at 4 s of scaled time.
		Invoke ("T2", 4f);
		Invoke ("T3", .5f);
		}
	void T3(){
        Prado.GetComponent<Rigidbody>().isKinematic = true;

    }

	void T2(){
		Finish_Particle.SetActive (false);
			
			if(UnityEngine.Advertisements.Advertisement.IsReady()){
				UnityEngine.Advertisements.Advertisement.Show ();
			}else if(admob.Admob.Instance().isInterstitialReady()) {
				admob.Admob.Instance().showInterstitial();
				admob.Admob.Instance().loadInterstitial();
			}
            admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.BOTTOM_LEFT, 0, "Medium");
            AudioListener.pause = true;
            Prado.SetActive(false);
            LevelComplete.SetActive(true);
            YouWin.SetActive(false);
        }
}
