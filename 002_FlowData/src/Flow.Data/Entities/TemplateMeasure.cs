/*
 * Defines one measure within a TemplateMetric: its name, label, format, unit, projection, interval
 * and retrieval types, and an optional Definition. The rows that hang off it cover aggregations,
 * calculations, calculation dependencies, limits, manual links, model attributes and properties.
 * Paired collections of the same type separate the two roles a measure can play on an aggregation
 * or manual row.
 */
using System;
using System.Collections.Generic;

namespace Flow.Data;

public class TemplateMeasure
{
    public int TemplateMeasureID { get; set; }

    public int TemplateMetricID { get; set; }

    public string Name { get; set; } = null!;

    public string Label { get; set; } = null!;

    public string? Description { get; set; }

    public int DisplayOrder { get; set; }

    public string Format { get; set; } = null!;

    public int Projected { get; set; }

    public string UOM { get; set; } = null!;

    public IntervalType IntervalTypeID { get; set; }

    public RetrievalType RetrievalTypeID { get; set; }

    /// <summary>
    /// Seven Lock flags follow, each paired with one field above, such as LockName with Name and
    /// LockUOM with UOM; DisplayOrder and IntervalTypeID have no lock.
    /// </summary>
    public bool LockName { get; set; }

    public bool LockLabel { get; set; }

    public bool LockDescription { get; set; }

    public bool LockFormat { get; set; }

    public bool LockProjected { get; set; }

    public bool LockUOM { get; set; }

    public bool LockRetrievalTypeID { get; set; }

    public string? Definition { get; set; }

    public int? ParentID { get; set; }

    public int? TemplateServerID { get; set; }

    public int? DerivationID { get; set; }

    public int? DerivationVersion { get; set; }

    /// <summary>
    /// Released, Deleted and the derivation fields are nullable, while Modified and Version are
    /// not, so every row carries both of those.
    /// </summary>
    public DateTime? Released { get; set; }

    public DateTime Modified { get; set; }

    public DateTime? Deleted { get; set; }

    public int Version { get; set; }

    public int? MigratedID { get; set; }

    public virtual TemplateMetric TemplateMetric { get; set; } = null!;

    /// <summary>
    /// Both collections hold TemplateMeasureAggregation rows and are named for that class's
    /// AggregatedTemplateMeasure and TemplateMeasure references, so they separate rows where this
    /// measure is the aggregated source from rows where it is the owner.
    /// </summary>
    public virtual ICollection<TemplateMeasureAggregation> TemplateMeasureAggregationAggregatedTemplateMeasures { get; set; } = new List<TemplateMeasureAggregation>();

    public virtual ICollection<TemplateMeasureAggregation> TemplateMeasureAggregationTemplateMeasures { get; set; } = new List<TemplateMeasureAggregation>();

    public virtual ICollection<TemplateMeasureCalculationDependancy> TemplateMeasureCalculationDependancies { get; set; } = new List<TemplateMeasureCalculationDependancy>();

    public virtual ICollection<TemplateMeasureCalculation> TemplateMeasureCalculations { get; set; } = new List<TemplateMeasureCalculation>();

    public virtual ICollection<TemplateMeasureLimit> TemplateMeasureLimits { get; set; } = new List<TemplateMeasureLimit>();

    /// <summary>
    /// As with aggregations, these two TemplateMeasureManual collections are named for that class's
    /// SetToTemplateMeasure and TemplateMeasure references.
    /// </summary>
    public virtual ICollection<TemplateMeasureManual> TemplateMeasureManualSetToTemplateMeasures { get; set; } = new List<TemplateMeasureManual>();

    public virtual ICollection<TemplateMeasureManual> TemplateMeasureManualTemplateMeasures { get; set; } = new List<TemplateMeasureManual>();

    public virtual ICollection<TemplateMeasureModelAttribute> TemplateMeasureModelAttributes { get; set; } = new List<TemplateMeasureModelAttribute>();

    public virtual ICollection<TemplateMeasureProperty> TemplateMeasureProperties { get; set; } = new List<TemplateMeasureProperty>();
}
