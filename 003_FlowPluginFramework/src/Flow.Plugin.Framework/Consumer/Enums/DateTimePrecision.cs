/*
 * Timestamp precision choices, each carrying a readable label through DescriptionAttribute,
 * starting at 1 so the default zero matches neither.
 */
using System.ComponentModel;

namespace Flow.Plugin.Consumer.Enums
{
    public enum DateTimePrecision
    {
        [Description("Milliseconds")]
        MilliSecond = 1,
        [Description("Nanoseconds")]
        NanoSecond = 2,
    }
}
