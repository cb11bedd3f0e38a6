/*
 * Measure fields numbered as powers of two (1, 2, 4, 8) but not marked [Flags], so a combined
 * value such as 3 prints as a number.
 */
namespace Flow.Plugin.DataSource
{
    public enum MeasureProperty
    {
        Name = 1,
        Description = 2,
        UOM = 4,
        Format = 8
    }
}
