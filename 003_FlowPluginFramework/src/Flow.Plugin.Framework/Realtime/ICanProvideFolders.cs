/*
 * Realtime capability returning its whole folder set at once.
 */
namespace Flow.Plugin.Realtime
{
    public interface ICanProvideFolders : IRealtime, Flow.Plugin.Integration.IIntegration
    {
        IEnumerable<Folder> GetFolders();
    }
}
