/*
 * Conditions that can trigger a message, each with a display label.
 */
namespace Flow.Data
{
    /// <summary>
    /// Numbering starts at 2, so neither 0 nor 1 names a trigger; MeasureException is labelled
    /// "Measure Limit Exceeded".
    /// </summary>
    public enum MessageTriggerType
    {
        [EnumDescription("Time Period Started")]
        TimePeriodStarted = 2,

        [EnumDescription("Time Period Ended")]
        TimePeriodEnded = 3,

        [EnumDescription("Event Period Started")]
        EventPeriodStarted = 4,

        [EnumDescription("Event Period Ended")]
        EventPeriodEnded = 5,

        [EnumDescription("Measure Limit Exceeded")]
        MeasureException = 6,
    }
}
