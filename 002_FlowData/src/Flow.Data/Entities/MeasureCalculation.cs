/*
 * One dated calculation for a measure, with status, comment and calculation text; ParentID links
 * calculations into a tree whose children appear in InverseParent.
 */
namespace Flow.Data
{
    public class MeasureCalculation
    {
        public int MeasureCalculationID { get; set; }
        public int MeasureID { get; set; }
        public DateTime DateTime { get; set; }
        public string? Calculation { get; set; }
        public int Status { get; set; }
        public string? Comment { get; set; }
        public int? TemplateID { get; set; }
        public string? Locks { get; set; }
        /// <summary>
        /// Self-referencing key; null for a calculation with no parent.
        /// </summary>
        public int? ParentID { get; set; }

        public virtual Measure Measure { get; set; } = null!;
        public virtual MeasureCalculation? Parent { get; set; }
        /// <summary>
        /// Children whose Parent is this row; starts empty.
        /// </summary>
        public virtual ICollection<MeasureCalculation> InverseParent { get; set; } = new List<MeasureCalculation>();
        public virtual ICollection<MeasureCalculationDependancy> MeasureCalculationDependancies { get; set; } = new List<MeasureCalculationDependancy>();
        /// <summary>
        /// Dependency and collection rows hang off this calculation through their
        /// MeasureCalculationID.
        /// </summary>
        public virtual ICollection<MeasureCollection> MeasureCollections { get; set; } = new List<MeasureCollection>();
    }
}
