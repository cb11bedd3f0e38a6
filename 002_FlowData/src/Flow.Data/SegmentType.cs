/*
 * Segment kinds, numbered 1 to 5: a constant, a retrieved connection, or a period's index, start
 * or end; Connection is labelled "Retrieved".
 */
using System;

namespace Flow.Data
{
    public enum SegmentType
    {

        [EnumDescription("Constant")]
        Constant = 1,

        [EnumDescription("Retrieved")]
        Connection = 2,

        [EnumDescription("Period Index")]
        PeriodIndex = 3,

        [EnumDescription("Period Start")]
        PeriodStart = 4,

        [EnumDescription("Period End")]
        PeriodEnd = 5,
    }
}
