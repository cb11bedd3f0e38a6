/*
 * Ties one TemplateMeasure to an optional second measure through the nullable
 * SetToTemplateMeasureID and SetToTemplateMeasure, with LockSetToTemplateMeasure as the lock flag
 * for that link.
 */
namespace Flow.Data;

public class TemplateMeasureManual
{
    public int TemplateMeasureManualID { get; set; }

    public int TemplateMeasureID { get; set; }

    public int? SetToTemplateMeasureID { get; set; }

    public bool LockSetToTemplateMeasure { get; set; }

    public int? DerivationID { get; set; }

    public int? MigratedID { get; set; }

    public virtual TemplateMeasure? SetToTemplateMeasure { get; set; }

    public virtual TemplateMeasure TemplateMeasure { get; set; } = null!;
}
