/*
 * Error severity levels from Undefined (zero) up through Critical.
 */
namespace GameAnalyticsSDK
{
    public enum GAErrorSeverity
    {
        Undefined = 0,
        Debug,
        Info,
        Warning,
        Error,
        Critical
    }
}
