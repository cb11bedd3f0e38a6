/*
 * Exposes the application's tables as Entity Framework Core sets and adds time-scheme date
 * arithmetic on top of them. GetToDate is the main entry point. For a manual scheme it reads
 * stored time periods. For any other scheme it passes the start through Trim and GetFromDate, then
 * steps forward by the requested number of intervals, correcting for daylight-saving changes in
 * the context's TimeZoneInfo. Shift stepping relies on GetShiftSchemeInterval, which turns a
 * moment into a 1-based slot index within its week through GetIntervalStart and loads the scheme's
 * shift configuration from the database. GetShiftStart uses the same lookup to map a moment back
 * to the start of its shift.
 */
using System;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using System.Data.Common;

namespace Flow.Data
{
    public partial class FlowContext : DbContext
    {
        /// <summary>
        /// Parameterless constructor: with no options passed in, Entity Framework Core takes the
        /// provider and connection settings from OnConfiguring.
        /// </summary>
        public FlowContext()
        {
        }

        /// <summary>
        /// Passes externally built options straight to DbContext, so provider and connection are
        /// fixed by whoever creates the context.
        /// </summary>
        public FlowContext(DbContextOptions<FlowContext> options) : base(options)
        {
        }

        /// <summary>
        /// Each set maps one entity type. The null! initialisers only satisfy nullable analysis,
        /// because DbContext assigns every DbSet property when it is constructed. The sets are
        /// virtual so a subclass can replace them.
        /// </summary>
        public virtual DbSet<AttributeValue> AttributeValues { get; set; } = null!;
        public virtual DbSet<Chart> Charts { get; set; } = null!;
        public virtual DbSet<ChartComponent> ChartComponents { get; set; } = null!;
        public virtual DbSet<ChartComponentDetail> ChartComponentDetails { get; set; } = null!;
        public virtual DbSet<ChartComponentProperty> ChartComponentProperties { get; set; } = null!;
        public virtual DbSet<ChartComponentType> ChartComponentTypes { get; set; } = null!;
        public virtual DbSet<ChartItem> ChartItems { get; set; } = null!;
        public virtual DbSet<ChartItemDetail> ChartItemDetails { get; set; } = null!;
        public virtual DbSet<ChartItemProperty> ChartItemProperties { get; set; } = null!;
        public virtual DbSet<ChartItemType> ChartItemTypes { get; set; } = null!;
        public virtual DbSet<ChartProperty> ChartProperties { get; set; } = null!;
        public virtual DbSet<ChartType> ChartTypes { get; set; } = null!;
        public virtual DbSet<ChartUsage> ChartUsages { get; set; } = null!;
        public virtual DbSet<Connection> Connections { get; set; } = null!;
        public virtual DbSet<ConnectionProperty> ConnectionProperties { get; set; } = null!;
        public virtual DbSet<ConnectionType> ConnectionTypes { get; set; } = null!;
        public virtual DbSet<Consumer> Consumers { get; set; } = null!;
        public virtual DbSet<ConsumerProperty> ConsumerProperties { get; set; } = null!;
        public virtual DbSet<ConsumerType> ConsumerTypes { get; set; } = null!;
        public virtual DbSet<Dashboard> Dashboards { get; set; } = null!;
        public virtual DbSet<DashboardLoop> DashboardLoops { get; set; } = null!;
        public virtual DbSet<DashboardLoopDashboard> DashboardLoopDashboards { get; set; } = null!;
        public virtual DbSet<DashboardPanel> DashboardPanels { get; set; } = null!;
        public virtual DbSet<DashboardPanelProperty> DashboardPanelProperties { get; set; } = null!;
        public virtual DbSet<DashboardProperty> DashboardProperties { get; set; } = null!;
        public virtual DbSet<DashboardUsage> DashboardUsages { get; set; } = null!;
        public virtual DbSet<DimensionStatic> DimensionStatics { get; set; } = null!;
        public virtual DbSet<DimensionStaticOrdinal> DimensionStaticOrdinals { get; set; } = null!;
        public virtual DbSet<Edit> Edits { get; set; } = null!;
        public virtual DbSet<Engine> Engines { get; set; } = null!;
        public virtual DbSet<EngineProperty> EngineProperties { get; set; } = null!;
        public virtual DbSet<EngineType> EngineTypes { get; set; } = null!;
        public virtual DbSet<Enumeration> Enumerations { get; set; } = null!;
        public virtual DbSet<EnumerationConnection> EnumerationConnections { get; set; } = null!;
        public virtual DbSet<EnumerationConnectionProperty> EnumerationConnectionProperties { get; set; } = null!;
        public virtual DbSet<EnumerationGroup> EnumerationGroups { get; set; } = null!;
        public virtual DbSet<EnumerationGroupColumn> EnumerationGroupColumns { get; set; } = null!;
        public virtual DbSet<EnumerationGroupConnection> EnumerationGroupConnections { get; set; } = null!;
        public virtual DbSet<EnumerationGroupConnectionProperty> EnumerationGroupConnectionProperties { get; set; } = null!;
        public virtual DbSet<EnumerationGroupOrdinal> EnumerationGroupOrdinals { get; set; } = null!;
        public virtual DbSet<EnumerationGroupOrdinalValue> EnumerationGroupOrdinalValues { get; set; } = null!;
        public virtual DbSet<EnumerationOrdinal> EnumerationOrdinals { get; set; } = null!;
        public virtual DbSet<EventAttribute> EventAttributes { get; set; } = null!;
        public virtual DbSet<EventAttributeCalculation> EventAttributeCalculations { get; set; } = null!;
        public virtual DbSet<EventAttributeCalculationDependancy> EventAttributeCalculationDependancies { get; set; } = null!;
        public virtual DbSet<EventAttributeEventPeriod> EventAttributeEventPeriods { get; set; } = null!;
        public virtual DbSet<EventAttributeManual> EventAttributeManuals { get; set; } = null!;
        public virtual DbSet<EventAttributeSegment> EventAttributeSegments { get; set; } = null!;
        public virtual DbSet<EventAttributeSegmentConnection> EventAttributeSegmentConnections { get; set; } = null!;
        public virtual DbSet<EventAttributeSegmentConnectionProperty> EventAttributeSegmentConnectionProperties { get; set; } = null!;
        public virtual DbSet<EventAttributeValue> EventAttributeValues { get; set; } = null!;
        public virtual DbSet<EventPeriod> EventPeriods { get; set; } = null!;
        public virtual DbSet<EventPeriodComment> EventPeriodComments { get; set; } = null!;
        public virtual DbSet<EventPeriodPredecessor> EventPeriodPredecessors { get; set; } = null!;
        public virtual DbSet<EventScheme> EventSchemes { get; set; } = null!;
        public virtual DbSet<EventSchemeConsumer> EventSchemeConsumers { get; set; } = null!;
        public virtual DbSet<EventSchemeConsumerProperty> EventSchemeConsumerProperties { get; set; } = null!;
        public virtual DbSet<EventSchemeModelAttribute> EventSchemeModelAttributes { get; set; } = null!;
        public virtual DbSet<EventSchemeSet> EventSchemeSets { get; set; } = null!;
        public virtual DbSet<EventSchemeSetEventScheme> EventSchemeSetEventSchemes { get; set; } = null!;
        public virtual DbSet<EventTrigger> EventTriggers { get; set; } = null!;
        public virtual DbSet<EventTriggerConnection> EventTriggerConnections { get; set; } = null!;
        public virtual DbSet<EventTriggerConnectionProperty> EventTriggerConnectionProperties { get; set; } = null!;
        public virtual DbSet<EventTriggerEventScheme> EventTriggerEventSchemes { get; set; } = null!;
        public virtual DbSet<EventTriggerRefreshTrigger> EventTriggerRefreshTriggers { get; set; } = null!;
        public virtual DbSet<EventTriggerRefreshTriggerProperty> EventTriggerRefreshTriggerProperties { get; set; } = null!;
        public virtual DbSet<EventTriggerTimeScheme> EventTriggerTimeSchemes { get; set; } = null!;
        public virtual DbSet<Form> Forms { get; set; } = null!;
        public virtual DbSet<FormFolder> FormFolders { get; set; } = null!;
        public virtual DbSet<FormFolderGroup> FormFolderGroups { get; set; } = null!;
        public virtual DbSet<FormGroup> FormGroups { get; set; } = null!;
        public virtual DbSet<FormGroupEventScheme> FormGroupEventSchemes { get; set; } = null!;
        public virtual DbSet<FormGroupEventSchemeEventAttribute> FormGroupEventSchemeEventAttributes { get; set; } = null!;
        public virtual DbSet<FormGroupEventSchemeEventAttributeFilter> FormGroupEventSchemeEventAttributeFilters { get; set; } = null!;
        public virtual DbSet<FormGroupEventSchemeEventAttributeFilterValue> FormGroupEventSchemeEventAttributeFilterValues { get; set; } = null!;
        public virtual DbSet<FormGroupEventSchemeFilter> FormGroupEventSchemeFilters { get; set; } = null!;
        public virtual DbSet<FormGroupEventSchemeFilterValue> FormGroupEventSchemeFilterValues { get; set; } = null!;
        public virtual DbSet<FormGroupEventSchemeMeasure> FormGroupEventSchemeMeasures { get; set; } = null!;
        public virtual DbSet<FormGroupMeasure> FormGroupMeasures { get; set; } = null!;
        public virtual DbSet<FormProperty> FormProperties { get; set; } = null!;
        public virtual DbSet<FormUsage> FormUsages { get; set; } = null!;
        public virtual DbSet<Function> Functions { get; set; } = null!;
        public virtual DbSet<FunctionFolder> FunctionFolders { get; set; } = null!;
        public virtual DbSet<FunctionLibrary> FunctionLibraries { get; set; } = null!;
        public virtual DbSet<Group> Groups { get; set; } = null!;
        public virtual DbSet<GroupsUsername> GroupsUsernames { get; set; } = null!;
        public virtual DbSet<IntegrationEngine> IntegrationEngines { get; set; } = null!;
        public virtual DbSet<IntegrationEngineProperty> IntegrationEngineProperties { get; set; } = null!;
        public virtual DbSet<IntegrationEngineType> IntegrationEngineTypes { get; set; } = null!;
        public virtual DbSet<Limit> Limits { get; set; } = null!;
        public virtual DbSet<LimitProperty> LimitProperties { get; set; } = null!;
        public virtual DbSet<LimitType> LimitTypes { get; set; } = null!;
        public virtual DbSet<Location> Locations { get; set; } = null!;
        public virtual DbSet<LogChart> LogCharts { get; set; } = null!;
        public virtual DbSet<LogConnection> LogConnections { get; set; } = null!;
        public virtual DbSet<LogDashboard> LogDashboards { get; set; } = null!;
        public virtual DbSet<LogEngine> LogEngines { get; set; } = null!;
        public virtual DbSet<LogEventScheme> LogEventSchemes { get; set; } = null!;
        public virtual DbSet<LogForm> LogForms { get; set; } = null!;
        public virtual DbSet<LogMeasure> LogMeasures { get; set; } = null!;
        public virtual DbSet<LogMessageDefinition> LogMessageDefinitions { get; set; } = null!;
        public virtual DbSet<LogMetric> LogMetrics { get; set; } = null!;
        public virtual DbSet<LogReport> LogReports { get; set; } = null!;
        public virtual DbSet<LogServer> LogServers { get; set; } = null!;
        public virtual DbSet<LogSystem> LogSystems { get; set; } = null!;
        public virtual DbSet<LogTemplateMeasure> LogTemplateMeasures { get; set; } = null!;
        public virtual DbSet<LogTemplateMetric> LogTemplateMetrics { get; set; } = null!;
        public virtual DbSet<LogTemplateMetricFolder> LogTemplateMetricFolders { get; set; } = null!;
        public virtual DbSet<LogType> LogTypes { get; set; } = null!;
        public virtual DbSet<Measure> Measures { get; set; } = null!;
        public virtual DbSet<MeasureAggregation> MeasureAggregations { get; set; } = null!;
        public virtual DbSet<MeasureCalculation> MeasureCalculations { get; set; } = null!;
        public virtual DbSet<MeasureCalculationDependancy> MeasureCalculationDependancies { get; set; } = null!;
        public virtual DbSet<Package> Packages { get; set; } = null!;
        public virtual DbSet<Platform> Platforms { get; set; } = null!;
        public virtual DbSet<SystemProperty> SystemProperties { get; set; } = null!;
        public virtual DbSet<TimePeriod> TimePeriods { get; set; } = null!;
        public virtual DbSet<TimePeriodTimeScheme> TimePeriodTimeSchemes { get; set; } = null!;

        /// <summary>
        /// Returns the boundary that lies futureIntervals intervals after the interval boundary for
        /// fromDate. With the default of 0 it returns the boundary of the interval itself. The
        /// manual branch answers from the TimePeriods table, while every other interval type
        /// derives the date arithmetically from the GetFromDate result.
        /// </summary>
        public DateTime GetToDate(DateTime fromDate, TimeScheme timeScheme, IntervalType intervalType, int futureIntervals = 0)
        {
            // Manual schemes have explicitly stored periods, so no arithmetic or daylight-saving
            // handling applies and the result is a PeriodStart read from the database.
            if (timeScheme.Manual)
            {
                // Only periods ending after fromDate and linked to this time scheme qualify.
                // Ordering by start makes Skip count forward from the period containing fromDate.
                // For example, futureIntervals 2 returns the start of the second period after it.
                TimePeriod timePeriod = TimePeriods
                    .Where(e => e.IntervalTypeID == intervalType && fromDate < e.PeriodEnd && e.TimePeriodTimeSchemes.Any(ts => ts.TimeSchemeID == timeScheme.TimeSchemeID))
                    .OrderBy(e => e.PeriodStart)
                    .Skip(futureIntervals) // the first is the interval which contains fromDate
                    .FirstOrDefault();

                // No qualifying period, either because the table has none for this scheme or
                // because futureIntervals skips past the last stored one, is reported as an
                // exception and not as a default date.
                if (timePeriod == null)
                {
                    throw new Exception(Enum.GetName(typeof(IntervalType), intervalType) + " time period containing '" + fromDate.ToString("yyyy-MM-dd HH:mm") + "' for manual time scheme '" + timeScheme.Name + "' does not exist.");
                }

                // This is the start of the chosen period, not its end. With futureIntervals 0 it
                // can therefore be earlier than fromDate.
                return timePeriod.PeriodStart;
            }

            //find out which timezone we want to use
            TimeZoneInfo timeZone = this.TimeZoneInfo;
            // GetFromDate sets this flag. It tells the steps below whether a daylight-saving
            // correction was already made when the start boundary was computed, so it is not
            // applied twice.
            bool daylightSavingsApplied = false;
            // fromDate is passed through Trim before the start boundary is looked up. Every branch
            // below builds on this value, not on the raw fromDate.
            DateTime fromDateUtc = GetFromDate(Trim(fromDate), timeScheme, intervalType, out daylightSavingsApplied);

            // Minute schemes step by the scheme's own interval length. With MinuteInterval 15 and
            // futureIntervals 4, the result is 60 minutes after the start boundary.
            if (intervalType == IntervalType.Minutely)
            {
                return fromDateUtc.AddMinutes(timeScheme.MinuteInterval * futureIntervals);
            }
            else if (intervalType == IntervalType.Hourly)
            {
                // Hourly steps ignore MinuteInterval and add whole hours, with no daylight-saving
                // correction.
                return fromDateUtc.AddHours(futureIntervals);
            }
            else if (intervalType == IntervalType.Shiftly)
            {
                /*====================================================================================================================================
                 * Because shift schemes can have arbitrarily placed shift lengths, it is possible that eg. two sequential hours contain
                 * a different amounts of shifts. Therefore we cannot simply do toDate.AddHours(futureIntervals)
                 * ====================================================================================================================================
                 */
                DateTime toDateLocal = fromDateUtc;
                // Shifts are walked one at a time because each step's length depends on the shift
                // interval at the current position. A zero or negative futureIntervals skips the
                // loop and returns the start boundary unchanged. Each iteration triggers a
                // database load inside GetShiftSchemeInterval.
                for (int i = 0; i < futureIntervals; i++)
                {
                    // The position before this step is kept so its daylight-saving state can be
                    // compared with the position after it.
                    DateTime prevToDate = toDateLocal;
                    // The step length is the current interval's IntervalCount slots of
                    // MinuteInterval minutes. For example, IntervalCount 32 with MinuteInterval 15
                    // advances 480 minutes, an eight-hour shift.
                    toDateLocal = toDateLocal.AddMinutes(GetShiftSchemeInterval(toDateLocal, timeScheme).IntervalCount * timeScheme.MinuteInterval);

                    /*====================================================================================================================================
                     * Because we use shift schemes which are not dependent on daylight savings, adding the shift interval can cause us
                     * to not end up at a valid minute: eg. 15 minutes intervals, we end up at x15 minutes (one hour before the DST change)
                     * 
                     * To solve this we check if the previousDate and toDate we just calculated have the same DST settings. If a DST rule was applied on fromDateUtc,
                     * we do not need to change anything for the first interval
                     */
                    if (!(daylightSavingsApplied && i == 0))
                    {
                        // Zones without daylight saving never need the correction, so the step
                        // result is kept as calculated.
                        if (timeZone.SupportsDaylightSavingTime)
                        {
                            // Only a change in daylight-saving state between the two ends of this
                            // single step triggers a correction. Steps that stay entirely inside
                            // or outside daylight saving are left alone.
                            bool prevDateDst = timeZone.IsDaylightSavingTime(prevToDate);
                            bool toDateDst = timeZone.IsDaylightSavingTime(toDateLocal);
                            // Entering daylight saving: the step is shortened by the delta. With a
                            // one-hour delta, an eight-hour shift step becomes seven hours.
                            if (prevDateDst == false && toDateDst == true)
                            {
                                // The rule is chosen among those whose date range covers the new
                                // position, taking the earliest-starting one if several overlap.
                                var adjustmentRule = timeZone.GetAdjustmentRules().OrderBy(e => e.DateStart).ToList().FirstOrDefault(e => e.DateStart <= toDateLocal && e.DateEnd >= toDateLocal);
                                // The null-forgiving operator means the code relies on a covering
                                // rule existing whenever the zone reports a change into daylight
                                // saving.
                                toDateLocal = toDateLocal.Subtract(adjustmentRule!.DaylightDelta);
                            }
                            else if (prevDateDst == true && toDateDst == false)
                            {
                                // Leaving daylight saving: the delta is taken from the most
                                // recently started rule on or before the new position, whatever
                                // its DateEnd. With a one-hour delta, an eight-hour step becomes
                                // nine hours.
                                var adjustmentRule = timeZone.GetAdjustmentRules().OrderBy(e => e.DateStart).ToList().LastOrDefault(e => e.DateStart <= toDateLocal);
                                toDateLocal = toDateLocal.Add(adjustmentRule!.DaylightDelta);
                            }
                        }
                    }
                }
                // The result is the boundary reached after all steps, each one already corrected
                // for any daylight-saving change it crossed.
                return toDateLocal;
            }
            else if (intervalType == IntervalType.Daily)
            {
                // Days are added as fixed 24-hour spans, so the daylight-saving comparison below
                // must restore the wall-clock boundary.
                DateTime toDateLocal = fromDateUtc.AddDays(futureIntervals);
                // The correction is skipped entirely when GetFromDate already applied a rule.
                // Unlike the shift loop, this check covers the whole span at once, not each day.
                if (!daylightSavingsApplied && timeZone.SupportsDaylightSavingTime)
                {
                    // Only the two end points are compared, so a span that enters and leaves
                    // daylight saving gets no net correction.
                    bool fromDateDst = timeZone.IsDaylightSavingTime(fromDateUtc);
                    bool toDateDst = timeZone.IsDaylightSavingTime(toDateLocal);
                    //day is made shorter
                    if (fromDateDst == false && toDateDst == true)
                    {
                        // Covering-rule lookup, as in the shift branch. With a one-hour delta and
                        // futureIntervals 1, the result is 23 hours after the start.
                        var adjustmentRule = timeZone.GetAdjustmentRules().OrderBy(e => e.DateStart).ToList().FirstOrDefault(e => e.DateStart <= toDateLocal && e.DateEnd >= toDateLocal);
                        toDateLocal = toDateLocal.Subtract(adjustmentRule!.DaylightDelta);
                    }
                    else if (fromDateDst == true && toDateDst == false)
                    {
                        // Leaving daylight saving lengthens the span. With a one-hour delta and
                        // futureIntervals 1, the result is 25 hours after the start.
                        var adjustmentRule = timeZone.GetAdjustmentRules().OrderBy(e => e.DateStart).ToList().LastOrDefault(e => e.DateStart <= toDateLocal);
                        toDateLocal = toDateLocal.Add(adjustmentRule!.DaylightDelta);
                    }
                }

                // Returns the start plus whole days, adjusted by one daylight delta at most.
                return toDateLocal;
            }
            else if (intervalType == IntervalType.Weekly)
            {
                // Weeks use the same fixed-span arithmetic as days, scaled by 7. The same single
                // end-point daylight-saving correction follows.
                DateTime toDateLocal = fromDateUtc.AddDays(7 * futureIntervals);
                if (!daylightSavingsApplied && timeZone.SupportsDaylightSavingTime)
                {
                    // Compares only the first and last weeks, so crossing a transition and
                    // crossing back cancels out.
                    bool fromDateDst = timeZone.IsDaylightSavingTime(fromDateUtc);
                    bool toDateDst = timeZone.IsDaylightSavingTime(toDateLocal);
                    //day is made shorter
                    if (fromDateDst == false && toDateDst == true)
                    {
                        var adjustmentRule = timeZone.GetAdjustmentRules().OrderBy(e => e.DateStart).ToList().FirstOrDefault(e => e.DateStart <= toDateLocal && e.DateEnd >= toDateLocal);
                        toDateLocal = toDateLocal.Subtract(adjustmentRule!.DaylightDelta);
                    }
                    else if (fromDateDst == true && toDateDst == false)
                    {
                        var adjustmentRule = timeZone.GetAdjustmentRules().OrderBy(e => e.DateStart).ToList().LastOrDefault(e => e.DateStart <= toDateLocal);
                        toDateLocal = toDateLocal.Add(adjustmentRule!.DaylightDelta);
                    }
                }

                // Returns the start plus whole weeks, adjusted by one daylight delta at most.
                return toDateLocal;
            }
            else if (intervalType == IntervalType.Monthly)
            {
                // Month lengths vary, so the step is taken on the wall clock of the context's zone
                // and converted back. The offset difference is then handled by the conversion, not
                // by the daylight-saving flag. AddMonths clamps the day, so 31 January plus one
                // month becomes the last day of February.
                return TimeZoneInfo.ConvertTimeToUtc(TimeZoneInfo.ConvertTimeFromUtc(fromDateUtc, timeZone).AddMonths(futureIntervals), timeZone);
            }
            else if (intervalType == IntervalType.Quarterly)
            {
                // A quarter is three calendar months, computed on the zone's wall clock exactly as
                // the monthly case.
                return TimeZoneInfo.ConvertTimeToUtc(TimeZoneInfo.ConvertTimeFromUtc(fromDateUtc, timeZone).AddMonths(3 * futureIntervals), timeZone);
            }
            else if (intervalType == IntervalType.Yearly)
            {
                // Years are added on the zone's wall clock. AddYears moves 29 February to 28
                // February in a non-leap year.
                return TimeZoneInfo.ConvertTimeToUtc(TimeZoneInfo.ConvertTimeFromUtc(fromDateUtc, timeZone).AddYears(futureIntervals), timeZone);
            }
            else
            {
                // Reached for any IntervalType value without its own branch above, including
                // values not defined in the enum.
                throw new Exception("Couldn't determine to date");
            }
        }

        //returns interval between value and start of week
        //not necessarily unique
        public int GetIntervalStart(DateTime value, TimeScheme timeScheme)
        {
            // The week start is the reference point, so slot numbering restarts at 1 each week.
            DateTime weekDate = GetFromDate(value, timeScheme, IntervalType.Weekly); //start of interval
            // Elapsed minutes are divided by the slot length, truncated, and made 1-based. With
            // MinuteInterval 15, a moment 61 minutes after week start gives 4.07, truncated to 4,
            // so slot 5. Exactly 60 minutes also gives slot 5.
            return (int)((value - weekDate).TotalMinutes / timeScheme.MinuteInterval) + 1;
        }

        //returns the shift scheme interval at datetime in specified timescheme
        public ShiftSchemeInterval GetShiftSchemeInterval(DateTime value, TimeScheme timeScheme)
        {
            // Slot index of value within its week. Shift intervals store their starts in the same
            // 1-based numbering, so the two are compared directly.
            int intervalStart = this.GetIntervalStart(value, timeScheme);

            // Explicitly loads the scheme's shift schemes with their intervals through this
            // context, so the in-memory query below sees them even when the caller never included
            // them. This runs a database query on every call.
            this.Entry(timeScheme)
                .Collection(e => e.ShiftSchemes)
                .Query()
                .Include(e => e.ShiftSchemeIntervals)
                .Load();

            // Among all scheme and interval pairs, only schemes dated on or before value and
            // intervals starting at or before the slot qualify. The latest scheme date wins, then
            // the highest IntervalStart. Because pairs are filtered individually, an older
            // scheme's interval is used when the newest scheme has none starting that early. For
            // intervals starting at 1, 33 and 65 and slot 40, interval 33 is chosen.
            var ssi = timeScheme.ShiftSchemes
                .SelectMany(shiftScheme => shiftScheme.ShiftSchemeIntervals, (shiftScheme, shiftSchemeInterval) => new { shiftScheme, shiftSchemeInterval })
                .Where(c => c.shiftScheme.DateTime <= value && c.shiftSchemeInterval.IntervalStart <= intervalStart)
                .OrderByDescending(c => c.shiftScheme.DateTime)
                .ThenByDescending(c => c.shiftSchemeInterval.IntervalStart)
                .Select(c => c.shiftSchemeInterval).FirstOrDefault();

            // No qualifying pair means no shift scheme is dated on or before value, or none has an
            // interval starting at or before the slot. This is reported as a configuration error
            // naming the time scheme.
            if (ssi == null)
            {
                throw new Exception("Could not find a shift scheme interval for date and time '" + value.ToString() + "' and time scheme '" + timeScheme.Name + "'\r\n" +
                                    "Please check the shift scheme configuration in time scheme '" + timeScheme.Name + "'\r\n");
            }
            return ssi;
        }

        /// <summary>
        /// Convenience overload for callers that do not need to know whether a daylight-saving rule
        /// was applied.
        /// </summary>
        public DateTime GetShiftStart(DateTime value, TimeScheme timeScheme)
        {
            return GetShiftStart(value, timeScheme, out _);
        }

        //returns starttime shift of datetime in specified timescheme
        public DateTime GetShiftStart(DateTime value, TimeScheme timeScheme, out bool daylightSavingsRuleApplied)
        {
            // The week start is the base. The out flag reports only what GetFromDate did for this
            // week boundary.
            DateTime shiftStart = GetFromDate(value, timeScheme, IntervalType.Weekly, out daylightSavingsRuleApplied);
            // Converts the 1-based IntervalStart back into minutes from week start, the inverse of
            // GetIntervalStart. For example, IntervalStart 33 with MinuteInterval 15 gives 32 × 15
            // = 480 minutes, eight hours after the week begins.
            return shiftStart.AddMinutes(((GetShiftSchemeInterval(value, timeScheme).IntervalStart - 1) * timeScheme.MinuteInterval));
        }
    }
}
