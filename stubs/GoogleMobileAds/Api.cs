// Stand-in for the Google Mobile Ads (AdMob) plug-in, an ad service that isn't rebuilt here: an
// interstitial loads at once when requested and, when shown, prints one line and is used up. No
// network. The other types are only named by the interfaces in src/GoogleMobileAds/Common.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class AdSize
    {
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }

    public class InterstitialAd
    {
        bool loaded;

        public InterstitialAd(string adUnitId)
        {
        }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void Show()
        {
            Console.WriteLine("ad: AdMob interstitial");
            loaded = false;
        }
    }
}
