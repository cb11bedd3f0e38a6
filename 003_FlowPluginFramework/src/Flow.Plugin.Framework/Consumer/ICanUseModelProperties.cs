/*
 * Consumer capability receiving model properties as a read-only string-to-string dictionary, so
 * the plugin can read them but not change them through it.
 */
using System.Collections.ObjectModel;

namespace Flow.Plugin.Consumer
{
    public interface ICanUseModelProperties : IConsumerPlugin, Flow.Plugin.Integration.IIntegration
    {
        void SetModelProperties(ReadOnlyDictionary<string, string> modelProperties);
    }
}
