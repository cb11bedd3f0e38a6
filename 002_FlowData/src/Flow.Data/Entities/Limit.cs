/*
 * Entity for a named limit definition: chart and text colors for the high, low and target cases, a
 * LimitType, and the join rows that attach it to measures and template measures.
 */
using System.Collections;
using System.Collections.Generic;

namespace Flow.Data
{
    public class Limit
    {
        public override string ToString()
        {
            // Returns an empty string rather than null when Name is unset.
            return Name ?? "";
        }

        public int LimitID { get; set; }

        public string Name { get; set; }

        public string ChartColorHigh { get; set; }

        public string ChartColorLow { get; set; }

        public string ChartColorTarget { get; set; }

        public int LimitTypeID { get; set; }

        public string TextForeColorHigh { get; set; }

        public string TextForeColorLow { get; set; }

        public string TextForeColorTarget { get; set; }

        public string TextBackColorHigh { get; set; }

        public string TextBackColorLow { get; set; }

        public string TextBackColorTarget { get; set; }

        public string Label { get; set; }

        public bool Replicated { get; set; }

        public virtual LimitType LimitType { get; set; }

        /// <summary>
        /// Navigation collections start as empty lists, so code can add to them on a new Limit
        /// without a null check.
        /// </summary>
        public virtual ICollection<LimitProperty> LimitProperties { get; set; } = new List<LimitProperty>();

        public virtual ICollection<MeasureLimit> MeasureLimits { get; set; } = new List<MeasureLimit>();

        public virtual ICollection<TemplateMeasureLimit> TemplateMeasureLimits { get; set; } = new List<TemplateMeasureLimit>();
    }
}
