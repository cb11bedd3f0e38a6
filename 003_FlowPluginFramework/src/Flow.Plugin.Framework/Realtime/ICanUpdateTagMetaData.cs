/*
 * Exposes an event raised with TagMetaDataChangedEventArgs, without extending IRealtime.
 */
namespace Flow.Plugin.Realtime
{
    public interface ICanUpdateTagMetaData
    {
        event EventHandler<TagMetaDataChangedEventArgs> TagMetaDataChanged;
    }
}
