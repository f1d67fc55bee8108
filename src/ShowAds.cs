using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;
using ChartboostSDK;

/// <summary>
/// Shows the game's ads: AdMob interstitials between scenes, a Unity ad in the head scene and a
/// Chartboost interstitial at the end. Like GameManager it is not a Unity object, so it survives
/// scene loads.
/// </summary>
public class ShowAds{
    private static ShowAds instance;

    private const string admobInterstitialId = "admob-interstitial";
    private const string unityGameId = "unity-game";

    private InterstitialAd interstitial;

    /// <summary>
    /// Created lazily on first access; the first interstitial is requested here, so the loading
    /// scene has one to show before it requests any.
    /// </summary>
    public static ShowAds Instance{
        get{
            if (instance == null)
                instance = new ShowAds ();
            return instance;
        }
    }

    private ShowAds(){
        InitializeAdmobInterstitial ();
        Chartboost.cacheInterstitial (CBLocation.Default);
        Advertisement.Initialize (unityGameId);
    }

    /// <summary>
    /// Requests a new interstitial, to be shown by the next ShowAdmobInterstitial.
    /// </summary>
    public void InitializeAdmobInterstitial(){
        interstitial = new InterstitialAd (admobInterstitialId);
        interstitial.LoadAd (new AdRequest.Builder ().Build ());
    }

    public void ShowAdmobInterstitial(){
        if (interstitial.IsLoaded ())
            interstitial.Show ();
    }

    /// <summary>
    /// Shows the cached interstitial and caches the next one.
    /// </summary>
    public void ShowChartboost(){
        Chartboost.showInterstitial (CBLocation.Default);
        Chartboost.cacheInterstitial (CBLocation.Default);
    }

    public void ShowUnityAd(){
        Advertisement.Show ();
    }
}
