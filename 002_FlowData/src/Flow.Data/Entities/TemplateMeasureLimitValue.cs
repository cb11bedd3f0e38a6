/*
 * Hangs a set of TemplateMeasureLimitValueProperty rows off a single TemplateMeasureLimitInstance,
 * which also holds a TemplateMeasureLimitValue reference; the property collection starts empty.
 */
using System.Collections.Generic;

namespace Flow.Data;

public class TemplateMeasureLimitValue
{
    public int TemplateMeasureLimitValueID { get; set; }

    public int TemplateMeasureLimitInstanceID { get; set; }

    public virtual TemplateMeasureLimitInstance TemplateMeasureLimitInstance { get; set; } = null!;

    public virtual ICollection<TemplateMeasureLimitValueProperty> TemplateMeasureLimitValueProperties { get; set; } = new List<TemplateMeasureLimitValueProperty>();
}
