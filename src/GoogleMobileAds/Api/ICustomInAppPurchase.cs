/*
 * Exposes a purchase's product id and records its PurchaseResolutionType outcome.
 */
namespace GoogleMobileAds.Api {
    public interface ICustomInAppPurchase {
        string ProductId { get; }

        void RecordResolution(PurchaseResolutionType resolution);
    }
}
