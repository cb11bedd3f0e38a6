/*
 * Bit flags for consumer targets. Each value is a single bit, so a combination such as Consumer |
 * Measure (3) stays distinct.
 */
namespace Flow.Plugin.Consumer
{
    [Flags]
    public enum ConsumerTarget
    {
        Consumer = 1,
        Tag = 1024,
        Measure = 2,
        EventScheme = 4
    }
}
