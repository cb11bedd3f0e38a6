/*
 * An ITag whose one declared member is a settable Reference string.
 */
namespace Flow.Plugin.Realtime
{
    public class Item : ITag
    {
        public string Reference { get; set; }
    }
}
