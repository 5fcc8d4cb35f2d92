// Stand-in for the Unity Ads service, not the service: serves no ads. It answers ready only after
// Initialize, and prints a line where an ad would show.
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        static bool initialized;

        public static void Initialize(string gameId)
        {
            initialized = true;
        }

        public static bool IsReady()
        {
            return initialized;
        }

        public static void Show()
        {
            Console.WriteLine("unity ad");
        }
    }
}
