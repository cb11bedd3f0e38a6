/*
 * A base for realtime sources. Subclasses implement Start, Stop and GetFolders, and they call
 * OnValueChanged to raise ValueChanged with a tag and a raw value. The time zone starts as the
 * local zone; SetTimeZoneInfo replaces it, and subclasses read it through the protected
 * TimeZoneInfo property.
 */
namespace Flow.Plugin.Realtime
{
    public abstract class RealtimeBase : IRealtime
    {
        public event EventHandler<ValueChangedEventArgs> ValueChanged;

        protected void OnValueChanged(string tag, RawValue rawValue)
        {
            ValueChanged?.Invoke(this, new ValueChangedEventArgs(tag, rawValue));
        }

        public abstract void Start();

        public abstract void Stop();

        public void SetTimeZoneInfo(TimeZoneInfo timeZoneInfo)
        {
            _timeZoneInfo = timeZoneInfo;
        }

        protected TimeZoneInfo TimeZoneInfo => _timeZoneInfo;

        public abstract IEnumerable<Folder> GetFolders(IEnumerable<Item> tags);

        private TimeZoneInfo _timeZoneInfo = TimeZoneInfo.Local;
    }
}
