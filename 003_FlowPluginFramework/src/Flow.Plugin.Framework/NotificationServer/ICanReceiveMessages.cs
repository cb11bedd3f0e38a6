/*
 * Adds message receiving to a notification server plugin, with each Receive call returning a
 * ReceivedMessages result.
 */
namespace Flow.Plugin.NotificationServer
{
    public interface ICanReceiveMessages : INotificationServerPlugin, System.IDisposable
    {
        ReceivedMessages Receive();
    }
}
