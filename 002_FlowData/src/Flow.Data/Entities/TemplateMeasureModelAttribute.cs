/*
 * Gives one TemplateMeasure a required string Value for one ModelAttribute, ordered by
 * DisplayOrder, with LockValue as the lock flag for that value.
 */
namespace Flow.Data;

public class TemplateMeasureModelAttribute
{
    public int TemplateMeasureModelAttributeID { get; set; }

    public int TemplateMeasureID { get; set; }

    public int ModelAttributeID { get; set; }

    public string Value { get; set; } = null!;

    public int DisplayOrder { get; set; }

    public bool LockValue { get; set; }

    public virtual ModelAttribute ModelAttribute { get; set; } = null!;

    public virtual TemplateMeasure TemplateMeasure { get; set; } = null!;
}
