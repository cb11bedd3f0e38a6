/*
 * Holds the Low bound and optional High bound, both as strings, that a TemplateMeasureLimit has at
 * a given DateTime, with a Lock flag for each of those three fields. It also references one
 * TemplateMeasureLimitValue.
 */
using System;

namespace Flow.Data;

public class TemplateMeasureLimitInstance
{
    public int TemplateMeasureLimitInstanceID { get; set; }

    public int TemplateMeasureLimitID { get; set; }

    public DateTime DateTime { get; set; }

    public string Low { get; set; } = null!;

    public string? High { get; set; }

    public bool LockDateTime { get; set; }

    public bool LockLow { get; set; }

    public bool LockHigh { get; set; }

    public int? DerivationID { get; set; }

    public int? MigratedID { get; set; }

    public virtual TemplateMeasureLimit TemplateMeasureLimit { get; set; } = null!;

    public virtual TemplateMeasureLimitValue TemplateMeasureLimitValue { get; set; } = null!;
}
