/*
 * Base realtime contract: Start and Stop, a ValueChanged event that handlers attach to, a time
 * zone setter, and GetFolders mapping a set of items to folders.
 */
namespace Flow.Plugin.Realtime
{
    public interface IRealtime : Flow.Plugin.Integration.IIntegration
    {
        event EventHandler<ValueChangedEventArgs> ValueChanged;

        void Start();

        void Stop();

        void SetTimeZoneInfo(TimeZoneInfo timeZoneInfo);
        /// <summary>
        /// Takes items, unlike the parameterless GetFolders in ICanProvideFolders, so a class
        /// implementing both carries two overloads.
        /// </summary>
        IEnumerable<Folder> GetFolders(IEnumerable<Item> tags);
    }
}
