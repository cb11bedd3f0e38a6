/*
 * Bit flags naming data source configuration levels. Each value is a distinct power of two from 1
 * to 2048, so any mix combines without overlap. Declaration order differs from bit order: Tag and
 * DependantMeasure hold the two highest bits, 1024 and 2048.
 */
namespace Flow.Plugin.DataSource
{
    [Flags]
    public enum DataSourceTarget
    {
        DataSource = 1,
        Tag = 1024,
        Measure = 2,
        DependantMeasure = 2048,
        EventTrigger = 4,
        EventAttributeSegment = 8,
        Enumeration = 16,
        MeasureModifiedData = 32,
        EventTriggerModifiedData = 64,
        EventAttributeSegmentModifiedData = 128,
        EnumerationModifiedData = 256,
        DataSourceItemConfiguration = 512
    }
}
