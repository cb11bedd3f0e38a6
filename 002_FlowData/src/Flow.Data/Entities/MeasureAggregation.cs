/*
 * Describes one aggregation of a measure, with enum-typed aggregation, interval and event
 * aggregation kinds, a double scaling factor, and optional keys to an aggregated measure, event
 * scheme and event attribute.
 */
namespace Flow.Data
{
    public class MeasureAggregation
    {
        public int MeasureAggregationID { get; set; }
        public int MeasureID { get; set; }
        /// <summary>
        /// Nullable key, matched by the nullable AggregatedMeasure reference.
        /// </summary>
        public int? AggregatedMeasureID { get; set; }
        public AggregationType AggregationTypeID { get; set; }
        public IntervalType IntervalTypeID { get; set; }
        public double Scaling { get; set; }
        public int? AggregatedEventSchemeID { get; set; }
        public EventAggregationType EventAggregationTypeID { get; set; }
        public int? EventAttributeID { get; set; }
        public string? AttributeValue { get; set; }
        public int? TemplateID { get; set; }
        public string? Locks { get; set; }

        public virtual EventScheme? AggregatedEventScheme { get; set; }
        public virtual Measure? AggregatedMeasure { get; set; }
        public virtual EventAttribute? EventAttribute { get; set; }
        public virtual Measure Measure { get; set; } = null!;
    }
}
