/*
 * Exposes a completed purchase's product id and a FinishPurchase call for implementers.
 */
namespace GoogleMobileAds.Api {
    public interface IInAppPurchaseResult {
        string ProductId { get; }

        void FinishPurchase();
    }
}
