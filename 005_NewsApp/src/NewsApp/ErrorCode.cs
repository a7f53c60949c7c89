/*
 * Numeric error codes with explicit, non-consecutive values, so casting a number to ErrorCode
 * depends on these exact values.
 */
namespace NewsApp
{
    public enum ErrorCode
    {
        //generic
        NoError = 0,
        MissingId = 15,
        NoEvents = 22,
        NoHomepresets = 23,
        UnknownSocialNetwork = 24,
        MissingParameter = 30,
        InactiveId = 35,
        NoAdditionalItems = 36,
        LoginRequired = 130,
    }
}
