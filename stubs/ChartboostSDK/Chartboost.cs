// Stand-in for the Chartboost plug-in, an ad service that isn't rebuilt here: caching an
// interstitial loads it at once; showing a cached one prints one line and uses it up. No network.
using System;

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation();
    }

    public static class Chartboost
    {
        static bool cached;

        public static void cacheInterstitial(CBLocation location)
        {
            cached = true;
        }

        public static void showInterstitial(CBLocation location)
        {
            if (cached)
                Console.WriteLine("ad: Chartboost interstitial");
            cached = false;
        }
    }
}
