using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using static Microsoft.EntityFrameworkCore.EF;

namespace Flow.Data
{
    /// <summary>
    /// Time period row that can locate other periods of a given interval type within a time scheme,
    /// relative to its own PeriodStart.
    /// </summary>
    public class TimePeriod
    {
        /// <summary>
        /// Search for a parent time period that is valid for the child's the time scheme.
        /// </summary>
        /// <param name="relativePeriod">Relative period that is +past/-future from the perspective of the child. If value is 0, the child is returned.</param>
        /// <param name="intervalType">Time period interval type.</param>
        /// <param name="timeScheme">The time scheme.</param>
        /// <param name="context">The database context.</param>
        /// <param name="alwaysRelativeToPast">If true then always search the query result relative to the past (that is, the query result set should be offset from the child by the relative period). If false then sometimes search relative to the future (that is, the query result set should be offset the child by the negative of the relative period so that the child becomes the first time period of the query result set).</param>
        /// <param name="alwaysReturnIfAvailable">Returns relative time period if the parent is available, whether or not it is 'complete' (meaning the parent is mature for its interval type length).</param>
        public TimePeriod GetRelativeTimePeriod(int relativePeriod, IntervalType intervalType, TimeScheme timeScheme, FlowContext context, bool alwaysRelativeToPast = true, bool alwaysReturnIfAvailable = false)
        {
            // Zero returns this instance without querying, even if intervalType or timeScheme
            // would not match it.
            if (relativePeriod == 0)
                return this;

            TimePeriod[] Result = null;

            if (alwaysRelativeToPast)
            {
                // Looking back ignores the sign of relativePeriod, so 2 and -2 behave alike. The
                // query takes up to 1 + |n| newest periods starting at or before this one. That
                // count includes a period starting exactly at PeriodStart, hence the 1 +. Example:
                // n = 2 takes three periods, and the oldest is two steps back.
                Result =
                    (from timePeriod in context.TimePeriods
                     join timePeriodTimeScheme in context.TimePeriodTimeSchemes on
                         timePeriod.TimePeriodID equals timePeriodTimeScheme.TimePeriodID
                     where timePeriod.PeriodStart <= PeriodStart
                            && timePeriod.IntervalTypeID == intervalType
                            && timePeriodTimeScheme.TimeSchemeID == timeScheme.TimeSchemeID
                     orderby timePeriod.PeriodStart descending
                     select timePeriod).Take(1 + Math.Abs(relativePeriod)).ToArray();

                // With fewer rows than needed, the result is null unless alwaysReturnIfAvailable
                // is set. In that case the oldest row found is returned, which may be fewer than n
                // steps away, or null if none matched.
                if (!alwaysReturnIfAvailable && Result.Count() < 1 + Math.Abs(relativePeriod))
                    return null;

                return Result.OrderBy(Element => Element.PeriodStart).FirstOrDefault();
            }
            else
            {
                // A negative value still looks back. Positive values fall through to the forward
                // query below.
                if (relativePeriod < 0)
                {
                    Result =
                        (from timePeriod in context.TimePeriods
                         join timePeriodTimeScheme in context.TimePeriodTimeSchemes on
                             timePeriod.TimePeriodID equals timePeriodTimeScheme.TimePeriodID
                         where timePeriod.PeriodStart <= PeriodStart
                                && timePeriod.IntervalTypeID == intervalType
                                && timePeriodTimeScheme.TimeSchemeID == timeScheme.TimeSchemeID
                         orderby timePeriod.PeriodStart descending
                         select timePeriod).Take(1 + Math.Abs(relativePeriod)).ToArray();

                    if (!alwaysReturnIfAvailable && Result.Count() < 1 + Math.Abs(relativePeriod))
                        return null;

                    return Result.OrderBy(Element => Element.PeriodStart).FirstOrDefault();
                }
            }

            // Forward search takes up to 1 + n periods starting at or after this one and returns
            // the latest. Example: n = 1 takes this period and the next, and returns the next.
            Result =
                (from timePeriod in context.TimePeriods
                 join timePeriodTimeScheme in context.TimePeriodTimeSchemes on
                     timePeriod.TimePeriodID equals timePeriodTimeScheme.TimePeriodID
                 where timePeriod.PeriodStart >= PeriodStart
                        && timePeriod.IntervalTypeID == intervalType
                        && timePeriodTimeScheme.TimeSchemeID == timeScheme.TimeSchemeID
                 orderby timePeriod.PeriodStart
                 select timePeriod).Take(1 + Math.Abs(relativePeriod)).ToArray();

            if (!alwaysReturnIfAvailable && Result.Count() < 1 + Math.Abs(relativePeriod))
                return null;

            return Result.OrderByDescending(Element => Element.PeriodStart).FirstOrDefault();
        }

        public long TimePeriodID { get; set; }
        public IntervalType IntervalTypeID { get; set; }
        public DateTime PeriodStart { get; set; }
        public DateTime PeriodEnd { get; set; }

        public virtual ICollection<MeasureTimePeriod> MeasureTimePeriods { get; set; } = new List<MeasureTimePeriod>();
        public virtual ICollection<TimePeriodTimeScheme> TimePeriodTimeSchemes { get; set; } = new List<TimePeriodTimeScheme>();
        public virtual ICollection<TimeSlice> TimeSlices { get; set; } = new List<TimeSlice>();
    }
}
