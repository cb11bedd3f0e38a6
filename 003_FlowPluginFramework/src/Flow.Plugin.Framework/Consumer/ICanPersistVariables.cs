/*
 * Consumer capability through which the host hands the plugin a working directory as a string.
 */
namespace Flow.Plugin.Consumer
{
    public interface ICanPersistVariables : IConsumerPlugin, Flow.Plugin.Integration.IIntegration
    {
        void SetWorkingDirectory(string workingDirectory);
    }
}
