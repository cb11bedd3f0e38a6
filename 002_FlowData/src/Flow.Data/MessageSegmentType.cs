/*
 * Message segment kinds are numbered in bands: text and measure values below 10, event period
 * parts in the 10s, report and dashboard in the 20s, and attachment at 31.
 */
namespace Flow.Data
{
    public enum MessageSegmentType
    {
        Text = 1,
        MeasureValue = 2,
        MeasureAttributeValue = 4,
        EventPeriod = 11,
        EventPeriodAttribute = 12,
        EventPeriodValue = 13,
        Report = 21,
        Dashboard = 22,
        Attachment = 31,
    }
}
