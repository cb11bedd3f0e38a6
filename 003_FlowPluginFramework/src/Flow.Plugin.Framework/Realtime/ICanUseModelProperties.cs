/*
 * Realtime capability receiving model properties as a read-only string dictionary.
 */
using System.Collections.ObjectModel;

namespace Flow.Plugin.Realtime
{
    public interface ICanUseModelProperties : IRealtime, Flow.Plugin.Integration.IIntegration
    {
        void SetModelProperties(ReadOnlyDictionary<string, string> modelProperties);
    }
}
