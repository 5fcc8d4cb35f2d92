// Stand-in for the AdMob plug-in, not the service: serves no ads. An interstitial is ready after
// loadInterstitial until it is shown; banners are shown and removed by name. Each would-be ad prints a
// line.
using System;
using System.Collections.Generic;

namespace admob
{
    public class AdSize
    {
        public static AdSize Banner = new AdSize("Banner");
        public static AdSize MediumRectangle = new AdSize("MediumRectangle");
        string name;

        AdSize(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }

    public enum AdPosition
    {
        TOP_LEFT,
        BOTTOM_LEFT
    }

    public class Admob
    {
        static Admob instance = new Admob();
        bool interstitialReady;
        HashSet<string> banners = new HashSet<string>();

        public static Admob Instance()
        {
            return instance;
        }

        public void initAdmob(string bannerID, string interstitialID)
        {
        }

        public void loadInterstitial()
        {
            interstitialReady = true;
        }

        public bool isInterstitialReady()
        {
            return interstitialReady;
        }

        public void showInterstitial()
        {
            interstitialReady = false;
            Console.WriteLine("admob interstitial");
        }

        public void showBannerRelative(AdSize size, AdPosition position, int marginY, string instanceName)
        {
            banners.Add(instanceName);
            Console.WriteLine("banner " + instanceName + " " + size + " " + position);
        }

        public void removeBanner(string instanceName)
        {
            if (banners.Remove(instanceName))
                Console.WriteLine("banner " + instanceName + " removed");
        }
    }
}
