/*
 * Pairs a time scheme ID with its name.
 */
namespace Flow.Plugin.Consumer
{
    public class TimeScheme
    {
        public int TimeSchemeID { get; set; }
        public string Name { get; set; }
    }
}
