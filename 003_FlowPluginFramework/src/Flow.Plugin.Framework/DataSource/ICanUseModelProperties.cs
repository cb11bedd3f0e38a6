/*
 * Data source capability receiving model properties as a read-only string dictionary the plugin
 * cannot alter through that reference.
 */
using System.Collections.ObjectModel;

namespace Flow.Plugin.DataSource
{
    public interface ICanUseModelProperties : IDataSourcePlugin, Flow.Plugin.Integration.IIntegration
    {
        void SetModelProperties(ReadOnlyDictionary<string, string> modelProperties);
    }
}
