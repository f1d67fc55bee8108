/*
 * Declares six banner positions, numbered 0 to 5, used by IBannerClient.CreateBannerView.
 */
namespace GoogleMobileAds.Api {
    public enum AdPosition {
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
    }
}
