/*
 * Notification server contract: Configure supplies instance properties and a read-only channel
 * collection, Send takes one Message, and Dispose from IDisposable releases whatever the plugin
 * holds.
 */
using System.Collections.ObjectModel;

namespace Flow.Plugin.NotificationServer
{
    public interface INotificationServerPlugin : System.IDisposable
    {
        void Configure(InstanceProperties instanceProperties, ReadOnlyCollection<Channel> channels);

        void Send(Message message);
    }
}
