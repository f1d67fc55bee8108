/*
 * Receives one ICustomInAppPurchase per ProcessInAppPurchase call for the implementer to handle.
 */
namespace GoogleMobileAds.Api {
    public interface ICustomInAppPurchaseProcessor {
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
