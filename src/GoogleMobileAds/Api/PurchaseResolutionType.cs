/*
 * Declares four purchase outcomes numbered 0 to 3, with Failure as the zero default.
 */
namespace GoogleMobileAds.Api {
    public enum PurchaseResolutionType {
        Failure,
        Success,
        Cancelled,
        InvalidProduct,
    }
}
