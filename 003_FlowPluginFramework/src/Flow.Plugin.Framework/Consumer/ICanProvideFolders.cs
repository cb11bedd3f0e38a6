/*
 * Consumer capability that returns its whole folder set at once as a sequence of Folder objects.
 */
namespace Flow.Plugin.Consumer
{
    public interface ICanProvideFolders : IConsumerPlugin, Flow.Plugin.Integration.IIntegration
    {
        IEnumerable<Folder> GetFolders();
    }
}
