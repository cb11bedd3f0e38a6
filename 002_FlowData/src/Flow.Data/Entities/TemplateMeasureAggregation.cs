/*
 * Describes how one TemplateMeasure aggregates another through an aggregation type, an interval
 * type and a Scaling factor, each with its own Lock flag alongside the lock for the aggregated
 * measure. AggregatedTemplateMeasureID and its navigation are both nullable, so a row can exist
 * without a source measure.
 */
namespace Flow.Data;

public class TemplateMeasureAggregation
{
    public int TemplateMeasureAggregationID { get; set; }

    public int TemplateMeasureID { get; set; }

    public int? AggregatedTemplateMeasureID { get; set; }

    public AggregationType AggregationTypeID { get; set; }

    public IntervalType IntervalTypeID { get; set; }

    public double Scaling { get; set; }

    public bool LockAggregatedTemplateMeasure { get; set; }

    public bool LockAggregationType { get; set; }

    public bool LockIntervalType { get; set; }

    public bool LockScaling { get; set; }

    public int? DerivationID { get; set; }

    public int? MigratedID { get; set; }

    public virtual TemplateMeasure? AggregatedTemplateMeasure { get; set; }

    public virtual TemplateMeasure TemplateMeasure { get; set; } = null!;
}
