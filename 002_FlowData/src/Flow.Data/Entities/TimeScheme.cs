/*
 * Maps a time scheme row for Entity Framework Core. The row holds a name, an interval in minutes,
 * minute, hour, day and month offsets, a manual flag, a display order, an optional engine and a
 * freeze time, plus collections of the rows that link to it. TimePeriod's relative-period lookup
 * joins through TimePeriodTimeSchemes and filters on this TimeSchemeID. A period therefore counts
 * for a scheme only when such a link row exists, not through any field on the period itself.
 */
using System;
using System.Collections.Generic;
using Microsoft.EntityFrameworkCore;
using static Microsoft.EntityFrameworkCore.EF;

namespace Flow.Data
{
    public class TimeScheme
    {
        /// <summary>
        /// Falls back to an empty string when Name is null, so display or concatenation code
        /// calling ToString never receives null.
        /// </summary>
        public override string ToString()
        {
            return Name ?? "";
        }

        public int TimeSchemeID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int MinuteInterval { get; set; }
        public int MinuteOffset { get; set; }
        public int HourOffset { get; set; }
        public int DayOffset { get; set; }
        public int MonthOffset { get; set; }
        public bool Manual { get; set; }
        public int DisplayOrder { get; set; }
        /// <summary>
        /// Nullable, so a scheme need not belong to an engine; the Engine navigation is then null.
        /// </summary>
        public int? EngineID { get; set; }
        public string Label { get; set; }
        /// <summary>
        /// Not nullable. On an instance built in code and never assigned, this holds
        /// DateTime.MinValue rather than null, so "no freeze" cannot be told apart by a null check.
        /// </summary>
        public DateTime Freeze { get; set; }

        public virtual Engine Engine { get; set; }
        public virtual ICollection<ChartComponentDetail> ChartComponentDetails { get; set; } = new List<ChartComponentDetail>();
        public virtual ICollection<EventSchemeSet> EventSchemeSets { get; set; } = new List<EventSchemeSet>();
        public virtual ICollection<EventScheme> EventSchemes { get; set; } = new List<EventScheme>();
        public virtual ICollection<EventTriggerRefreshTrigger> EventTriggerRefreshTriggers { get; set; } = new List<EventTriggerRefreshTrigger>();
        public virtual ICollection<EventTriggerTimeScheme> EventTriggerTimeSchemes { get; set; } = new List<EventTriggerTimeScheme>();
        public virtual ICollection<MeasureConsumer> MeasureConsumers { get; set; } = new List<MeasureConsumer>();
        public virtual ICollection<MeasureLimit> MeasureLimits { get; set; } = new List<MeasureLimit>();
        public virtual ICollection<MeasureTimeScheme> MeasureTimeSchemes { get; set; } = new List<MeasureTimeScheme>();
        public virtual ICollection<MessageTrigger> MessageTriggers { get; set; } = new List<MessageTrigger>();
        public virtual ICollection<ShiftScheme> ShiftSchemes { get; set; } = new List<ShiftScheme>();
        public virtual ICollection<TagTransformTimeScheme> TagTransformTimeSchemes { get; set; } = new List<TagTransformTimeScheme>();
        public virtual ICollection<TimePeriodTimeScheme> TimePeriodTimeSchemes { get; set; } = new List<TimePeriodTimeScheme>();
        public virtual ICollection<TimeSchemeProperty> TimeSchemeProperties { get; set; } = new List<TimeSchemeProperty>();
    }
}
