/*
 * Severities from lowest to highest; Logger drops any message that ranks below its threshold.
 */
namespace Flow.Logging
{
    public enum Level
    {
        Debug,
        Info,
        Warning,
        Error
    }
}
