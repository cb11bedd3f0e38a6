/*
 * Consumer capability returning a sequence of Catalog objects for the host to enumerate.
 */
namespace Flow.Plugin.Consumer
{
    public interface ICanProvideCatalogs : IConsumerPlugin, Flow.Plugin.Integration.IIntegration
    {
        IEnumerable<Catalog> GetCatalogs();
    }
}
