/*
 * Realtime capability through which the host passes instance details as a single string.
 */
namespace Flow.Plugin.Realtime
{
    public interface IRequireInstanceDetails : IRealtime, Flow.Plugin.Integration.IIntegration
    {
        void SetInstanceDetails(string instanceDetails);
    }
}
