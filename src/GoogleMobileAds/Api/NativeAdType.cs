/*
 * Declares one native ad type, CustomTemplate, explicitly set to 0.
 */
namespace GoogleMobileAds.Api {
    public enum NativeAdType {
        CustomTemplate = 0,
    }
}
