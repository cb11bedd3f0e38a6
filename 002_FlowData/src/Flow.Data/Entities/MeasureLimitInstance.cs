/*
 * Dated instance of a measure limit, holding Low and High as strings, a UseAttributeLimits flag
 * and its limit value rows.
 */
namespace Flow.Data
{
    public class MeasureLimitInstance
    {
        public int MeasureLimitInstanceID { get; set; }
        public int MeasureLimitID { get; set; }
        public DateTime DateTime { get; set; }
        /// <summary>
        /// Strings here, while the model MeasureLimitValue carries doubles.
        /// </summary>
        public string? Low { get; set; }
        public string? High { get; set; }
        public bool UseAttributeLimits { get; set; }
        public int? TemplateID { get; set; }
        public string? Locks { get; set; }

        public virtual MeasureLimit MeasureLimit { get; set; } = null!;
        public virtual ICollection<MeasureLimitValue> MeasureLimitValues { get; set; } = new List<MeasureLimitValue>();
    }
}
