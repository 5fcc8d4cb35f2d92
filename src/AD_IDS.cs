/*
 * Initializes AdMob with the banner and interstitial IDs, preloads an interstitial and initializes
 * Unity Ads once per run; the static flag makes later copies destroy their object.
 */
using UnityEngine;

public class AD_IDS : MonoBehaviour {

    public string unityID;
    public string admobBannerID;
    public string admobInterID;
    public static bool once;
    void Awake()
    {
        if (once)
        {
            Destroy(gameObject);
        }
    }

    void Start()
    {
        if (!once)
        {
            admob.Admob.Instance().initAdmob(admobBannerID, admobInterID);
            admob.Admob.Instance().loadInterstitial();
            UnityEngine.Advertisements.Advertisement.Initialize (unityID);
            once = true;
        }
    }
}
