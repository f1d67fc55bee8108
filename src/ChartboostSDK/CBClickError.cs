/*
 * Declares four named click-error values, numbered 0 to 3 in declaration order.
 */
namespace ChartboostSDK {
    public enum CBClickError {
        UriInvalid,
        UriUnrecognized,
        AgeGateFailure,
        Internal,
    }
}
