/*
 * When a Player-tagged collider enters, disables the BoxCollider on Lose_Point and shows YouLose
 * 0.5 seconds later. After 1.5 more seconds it pauses audio, hides Prado, tries to show an ad,
 * shows a banner and opens the Game Over panel.
 */
using UnityEngine;
using UnityEngine.Advertisements;


public class LosePoint : MonoBehaviour
{

    public GameObject Prado;
    public GameObject Lose_Point;
    public GameObject ControlPannel;
    public GameObject YouLose;
    public GameObject GameOver;
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
           
                Lose_Point.GetComponent<BoxCollider>().enabled = false;
                Invoke("T1", 0.5f);
            
        }
    }
    void T1()
    {
        ControlPannel.SetActive(false);
        YouLose.SetActive(true);
        Invoke("T2", 1.5f);

    }
    void T2()
    {
        DestroyEnemy.Enemy = true;

        AudioListener.pause = true;
        Prado.SetActive(false);

        // Unity Ads take priority. The AdMob interstitial is shown only when no Unity ad is ready,
        // and another interstitial is requested right after.
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
        else if (admob.Admob.Instance().isInterstitialReady())
        {
            admob.Admob.Instance().showInterstitial();
            admob.Admob.Instance().loadInterstitial();
        }
        // NextCode removes this Medium banner before loading a level.
        admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.BOTTOM_LEFT, 0, "Medium");
        GameOver.SetActive(true);
        YouLose.SetActive(false);
    }

}
