/*
 * Expression text with a status, attached to one measure calculation, optionally tied to a
 * template and carrying a Locks string.
 */
namespace Flow.Data
{
    public class MeasureCollection
    {
        public int MeasureCollectionID { get; set; }
        public int MeasureCalculationID { get; set; }
        public string? Expression { get; set; }
        public int Status { get; set; }
        public int? TemplateID { get; set; }
        public string? Locks { get; set; }

        public virtual MeasureCalculation MeasureCalculation { get; set; } = null!;
    }
}
