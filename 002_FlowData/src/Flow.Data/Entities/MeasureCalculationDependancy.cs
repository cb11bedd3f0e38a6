/*
 * Links a measure calculation to a measure it depends on, with a relative time period offset, an
 * optional start and a UsesSlices flag.
 */
namespace Flow.Data
{
    public class MeasureCalculationDependancy
    {
        public int MeasureCalculationDependancyID { get; set; }
        public int MeasureCalculationID { get; set; }
        public int DependantMeasureID { get; set; }
        /// <summary>
        /// Non-nullable, unlike RelativeTimePeriodStart.
        /// </summary>
        public int RelativeTimePeriod { get; set; }
        public int? RelativeTimePeriodStart { get; set; }
        public int? TemplateID { get; set; }
        public string? Locks { get; set; }
        public bool UsesSlices { get; set; }

        public virtual Measure DependantMeasure { get; set; } = null!;
        public virtual MeasureCalculation MeasureCalculation { get; set; } = null!;
    }
}
