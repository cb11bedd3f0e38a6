/*
 * Holds one IRealtime plugin passed at construction and exposes it through a read-only
 * PluginWrapper property.
 */
namespace Flow.Plugin.Realtime
{
    public class RealtimePluginWrapperService
    {
        #region Constructors

        public RealtimePluginWrapperService(IRealtime plugin)
        {
            this.PluginWrapper = plugin;
        }

        #endregion

        public IRealtime PluginWrapper { get; private set; }
    }
}
