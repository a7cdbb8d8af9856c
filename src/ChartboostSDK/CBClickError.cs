/*
 * Reasons a click can fail: bad or unrecognized URI, age gate, internal.
 */
namespace ChartboostSDK
{
    public enum CBClickError
    {
        UriInvalid,
        UriUnrecognized,
        AgeGateFailure,
        Internal
    }
}
