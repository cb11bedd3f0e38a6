/*
 * Data source capability returning one AttributeValue for a given timestamp.
 */
namespace Flow.Plugin.DataSource
{
    public interface ICanQueryAttributeValue : IDataSourcePlugin, Flow.Plugin.Integration.IIntegration
    {
        AttributeValue QueryAttributeValue(DateTime timeStamp);
    }
}
