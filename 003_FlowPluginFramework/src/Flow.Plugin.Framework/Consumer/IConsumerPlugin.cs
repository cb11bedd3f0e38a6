/*
 * Base contract the consumer capability interfaces extend: connect and disconnect, a time zone
 * setter and a settable connection limit.
 */
namespace Flow.Plugin.Consumer
{
    public interface IConsumerPlugin : Flow.Plugin.Integration.IIntegration
    {
        void Connect();

        void Disconnect();

        void SetTimeZoneInfo(TimeZoneInfo timeZoneInfo);

        int MaxConcurrentConnections { get; set; }
    }
}
