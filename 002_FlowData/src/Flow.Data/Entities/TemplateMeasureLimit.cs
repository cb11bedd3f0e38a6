/*
 * Applies one Limit to one TemplateMeasure with a ComparatorType that has its own lock flag. Dated
 * Low and High bounds sit in TemplateMeasureLimitInstances, while TemplateMeasureLimitProperties
 * holds further property rows; both collections start as empty lists.
 */
using System.Collections.Generic;

namespace Flow.Data;

public class TemplateMeasureLimit
{
    public int TemplateMeasureLimitID { get; set; }

    public int TemplateMeasureID { get; set; }

    public int LimitID { get; set; }

    public ComparatorType ComparatorTypeID { get; set; }

    public bool LockComparatorType { get; set; }

    public int? DerivationID { get; set; }

    public int? MigratedID { get; set; }

    public virtual Limit Limit { get; set; } = null!;

    public virtual TemplateMeasure TemplateMeasure { get; set; } = null!;

    public virtual ICollection<TemplateMeasureLimitInstance> TemplateMeasureLimitInstances { get; set; } = new List<TemplateMeasureLimitInstance>();

    public virtual ICollection<TemplateMeasureLimitProperty> TemplateMeasureLimitProperties { get; set; } = new List<TemplateMeasureLimitProperty>();
}
