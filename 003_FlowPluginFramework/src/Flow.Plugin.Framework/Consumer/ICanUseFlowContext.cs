/*
 * Consumer capability through which the host passes the plugin a connection string.
 */
namespace Flow.Plugin.Consumer
{
    public interface ICanUseFlowContext : IConsumerPlugin, Flow.Plugin.Integration.IIntegration
    {
        void SetConnectionDetails(string connectionString);
    }
}
