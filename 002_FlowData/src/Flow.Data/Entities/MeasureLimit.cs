/*
 * Entity linking one Limit to one Measure with a comparator and an active flag, optionally scoped
 * to a time scheme or event scheme and optionally derived from another MeasureLimit through
 * SourceID.
 */
using System;
using System.Collections.Generic;

namespace Flow.Data
{
    public class MeasureLimit
    {
        public override string ToString()
        {
            // Requires the Limit navigation to be loaded: a null Limit throws here, and the ??
            // only covers a null Name.
            return Limit.Name ?? "";
        }

        public int MeasureLimitID { get; set; }

        public int MeasureID { get; set; }

        public int LimitID { get; set; }

        public ComparatorType ComparatorTypeID { get; set; }

        public bool Active { get; set; }

        public DateTime DateTime { get; set; }

        public DateTime? Backfill { get; set; }

        public int? TimeSchemeID { get; set; }

        public int? EventSchemeID { get; set; }

        public int? TemplateID { get; set; }

        public string Locks { get; set; }

        public int? SourceID { get; set; }

        public virtual EventScheme EventScheme { get; set; }

        public virtual Limit Limit { get; set; }

        public virtual Measure Measure { get; set; }

        /// <summary>
        /// Optional link to the MeasureLimit this one came from; SourceID is nullable, so a row
        /// without a source has no Source, and InverseSource lists rows whose source is this one.
        /// </summary>
        public virtual MeasureLimit Source { get; set; }

        public virtual TimeScheme TimeScheme { get; set; }

        public virtual ICollection<ChartItemDetail> ChartItemDetails { get; set; } = new List<ChartItemDetail>();

        public virtual ICollection<MeasureLimit> InverseSource { get; set; } = new List<MeasureLimit>();

        public virtual ICollection<MeasureLimitInstance> MeasureLimitInstances { get; set; } = new List<MeasureLimitInstance>();

        public virtual ICollection<MeasureLimitProperty> MeasureLimitProperties { get; set; } = new List<MeasureLimitProperty>();

        public virtual ICollection<MessageSegment> MessageSegments { get; set; } = new List<MessageSegment>();

        public virtual ICollection<MessageTrigger> MessageTriggers { get; set; } = new List<MessageTrigger>();

        public virtual ICollection<TagTransformMeasureLimit> TagTransformMeasureLimits { get; set; } = new List<TagTransformMeasureLimit>();
    }
}
