/*
 * Two single-bit flags for notification targets; both together give 3.
 */
namespace Flow.Plugin.NotificationServer
{
    [Flags]
    public enum NotificationServerTarget
    {
        NotificationServer = 1,
        MessageDefinition = 2
    }
}
