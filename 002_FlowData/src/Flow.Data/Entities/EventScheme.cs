/*
 * Defines an event scheme: a named, labelled, ordered configuration with Active and Licensed
 * flags. Its timing fields include DateTime, Backfill, RefreshOffset, Freeze, ArchiveAge,
 * PurgeAge, the minimum and maximum duration, and an index time scheme. A scheme may run on an
 * Engine, sit in a MetricFolder and derive from a template EventScheme, optionally held on a
 * TemplateServer. Its collections connect it to attributes, periods, consumers, triggers,
 * measures, messages and charts, and EventPeriod and EventAttribute rows refer back to it by
 * EventSchemeID.
 */
using System;
using System.Collections.Generic;

namespace Flow.Data
{
    public class EventScheme
    {
        public int EventSchemeID { get; set; }
        /// <summary>
        /// Unlike most names in these entities, Name is non-nullable. It is null only until
        /// assigned.
        /// </summary>
        public string Name { get; set; } = default!;
        public string? Description { get; set; }
        public DateTime DateTime { get; set; }
        /// <summary>
        /// Backfill is nullable, while DateTime is required. EventSchemeConsumer repeats the same
        /// pair for each consumer.
        /// </summary>
        public DateTime? Backfill { get; set; }
        public int RefreshOffset { get; set; }
        public int ArchiveAge { get; set; }
        public int PurgeAge { get; set; }
        public int DisplayOrder { get; set; }
        public int? EngineID { get; set; }
        public bool Active { get; set; }
        public bool Licensed { get; set; }
        public int? MetricFolderID { get; set; }
        /// <summary>
        /// IndexTimeSchemeID is the only nullable field among the three Index fields.
        /// IndexIntervalTypeID is a plain int here, while the refresh trigger uses the IntervalType
        /// enum.
        /// </summary>
        public int? IndexTimeSchemeID { get; set; }
        public int IndexIntervalTypeID { get; set; }
        public int IndexInitial { get; set; }
        public string? Label { get; set; }
        public int Version { get; set; }
        public EventSchemeType EventSchemeTypeID { get; set; }
        /// <summary>
        /// TemplateID points at another EventScheme through Template, and InverseTemplate is typed
        /// to list EventScheme rows. TemplateVersion, Released and both TemplateServer keys are
        /// nullable alongside it.
        /// </summary>
        public int? TemplateID { get; set; }
        public int? TemplateVersion { get; set; }
        public DateTime? Released { get; set; }
        public DateTime Modified { get; set; }
        public int? TemplateServerID { get; set; }
        public int? TemplateServerTemplateID { get; set; }
        public string? Locks { get; set; }
        public int MinimumDuration { get; set; }
        public int MaximumDuration { get; set; }
        public string? InstantiatedName { get; set; }
        /// <summary>
        /// Freeze is a required DateTime, so a new object holds DateTime.MinValue until it is
        /// assigned.
        /// </summary>
        public DateTime Freeze { get; set; }

        /// <summary>
        /// These navigations are declared non-nullable, but expect null wherever EngineID,
        /// IndexTimeSchemeID, MetricFolderID, TemplateID or TemplateServerID is null.
        /// </summary>
        public virtual Engine Engine { get; set; } = default!;
        public virtual TimeScheme IndexTimeScheme { get; set; } = default!;
        public virtual MetricFolder MetricFolder { get; set; } = default!;
        public virtual EventScheme Template { get; set; } = default!;
        public virtual TemplateServer TemplateServer { get; set; } = default!;

        public virtual ICollection<ChartComponentDetail> ChartComponentDetails { get; set; } = new List<ChartComponentDetail>();
        public virtual ICollection<EventAttribute> EventAttributes { get; set; } = new List<EventAttribute>();
        public virtual ICollection<EventPeriod> EventPeriods { get; set; } = new List<EventPeriod>();
        public virtual ICollection<EventSchemeConsumer> EventSchemeConsumers { get; set; } = new List<EventSchemeConsumer>();
        public virtual ICollection<EventSchemeModelAttribute> EventSchemeModelAttributes { get; set; } = new List<EventSchemeModelAttribute>();
        public virtual ICollection<EventSchemeSetEventScheme> EventSchemeSetEventSchemes { get; set; } = new List<EventSchemeSetEventScheme>();
        public virtual ICollection<EventTriggerEventScheme> EventTriggerEventSchemes { get; set; } = new List<EventTriggerEventScheme>();
        public virtual ICollection<EventTrigger> EventTriggers { get; set; } = new List<EventTrigger>();
        public virtual ICollection<EventScheme> InverseTemplate { get; set; } = new List<EventScheme>();
        public virtual ICollection<LogEventScheme> LogEventSchemes { get; set; } = new List<LogEventScheme>();
        public virtual ICollection<MeasureAggregation> MeasureAggregations { get; set; } = new List<MeasureAggregation>();
        public virtual ICollection<MeasureConsumer> MeasureConsumers { get; set; } = new List<MeasureConsumer>();
        public virtual ICollection<MeasureEventScheme> MeasureEventSchemes { get; set; } = new List<MeasureEventScheme>();
        public virtual ICollection<MeasureLimit> MeasureLimits { get; set; } = new List<MeasureLimit>();
        public virtual ICollection<Measure> Measures { get; set; } = new List<Measure>();
        public virtual ICollection<MessageSegment> MessageSegments { get; set; } = new List<MessageSegment>();
        public virtual ICollection<MessageTrigger> MessageTriggers { get; set; } = new List<MessageTrigger>();
        public virtual ICollection<TagTransformEventScheme> TagTransformEventSchemes { get; set; } = new List<TagTransformEventScheme>();
    }
}
