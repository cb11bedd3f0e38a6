/*
 * Optional consumer capability that returns a sequence of timestamps for a given since moment.
 */
namespace Flow.Plugin.Consumer
{
    public interface ICanCheckForModifiedData : IConsumerPlugin, Flow.Plugin.Integration.IIntegration
    {
        IEnumerable<DateTime> CheckForModifiedData(DateTime since);
    }
}
