/*
 * Declares three values numbered 0 to 2, with Unknown as the zero default.
 */
namespace GoogleMobileAds.Api {
    public enum Gender {
        Unknown,
        Male,
        Female,
    }
}
