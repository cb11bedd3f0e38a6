/*
 * Records that one TemplateMeasureCalculation relies on a DependantTemplateMeasure at a
 * RelativeTimePeriod, with an optional RelativeTimePeriodStart. Each of those three settings has
 * its own Lock flag, and DerivationID and MigratedID are nullable.
 */
namespace Flow.Data;

public class TemplateMeasureCalculationDependancy
{
    public int TemplateMeasureCalculationDependancyID { get; set; }

    public int TemplateMeasureCalculationID { get; set; }

    public int DependantTemplateMeasureID { get; set; }

    public int RelativeTimePeriod { get; set; }

    public int? RelativeTimePeriodStart { get; set; }

    public bool LockDependantTemplateMeasure { get; set; }

    public bool LockRelativeTimePeriod { get; set; }

    public bool LockRelativeTimePeriodStart { get; set; }

    public int? DerivationID { get; set; }

    public int? MigratedID { get; set; }

    public virtual TemplateMeasure DependantTemplateMeasure { get; set; } = null!;

    public virtual TemplateMeasureCalculation TemplateMeasureCalculation { get; set; } = null!;
}
