/*
 * Consumer capability through which the host passes instance details as a single string.
 */
namespace Flow.Plugin.Consumer
{
    public interface IRequireInstanceDetails : IConsumerPlugin, Flow.Plugin.Integration.IIntegration
    {
        void SetInstanceDetails(string instanceDetails);
    }
}
