/*
 * Stores a dated Calculation string for one TemplateMeasure with an optional Comment and an
 * integer Status, plus Lock flags for the date and the calculation. Its dependency rows record the
 * other template measures the calculation relies on, starting from an empty collection.
 */
using System;
using System.Collections.Generic;

namespace Flow.Data;

public class TemplateMeasureCalculation
{
    public int TemplateMeasureCalculationID { get; set; }

    public int TemplateMeasureID { get; set; }

    public DateTime DateTime { get; set; }

    public string Calculation { get; set; } = null!;

    public string? Comment { get; set; }

    public int Status { get; set; }

    public bool LockDateTime { get; set; }

    public bool LockCalculation { get; set; }

    public int? DerivationID { get; set; }

    public int? MigratedID { get; set; }

    public virtual TemplateMeasure TemplateMeasure { get; set; } = null!;

    public virtual ICollection<TemplateMeasureCalculationDependancy> TemplateMeasureCalculationDependancies { get; set; } = new List<TemplateMeasureCalculationDependancy>();
}
