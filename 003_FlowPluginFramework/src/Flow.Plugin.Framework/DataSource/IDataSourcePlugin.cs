/*
 * Base contract the data source capability interfaces extend: connect and disconnect, a time zone
 * setter and a settable connection limit.
 */
namespace Flow.Plugin.DataSource
{
    public interface IDataSourcePlugin : Flow.Plugin.Integration.IIntegration
    {
        void Connect();

        void Disconnect();

        void SetTimeZoneInfo(TimeZoneInfo timeZoneInfo);

        int MaxConcurrentConnections { get; set; }
    }
}
