/*
 * Maps an Item to a reference string; unlike its neighbours it does not extend IDataSourcePlugin.
 */
namespace Flow.Plugin.DataSource
{
    public interface ICanProvideItemReference
    {
        string GetItemReference(Item Item);
    }
}
