/*
 * Maps an Item to a reference string without extending IRealtime.
 */
namespace Flow.Plugin.Realtime
{
    public interface ICanProvideItemReference
    {
        string GetItemReference(Item Item);
    }
}
