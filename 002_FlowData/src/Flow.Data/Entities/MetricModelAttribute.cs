/*
 * Stores one attribute value for one metric; it has the same fields as the folder attribute record
 * but points at a Metric instead of a MetricFolder.
 */
namespace Flow.Data;

public class MetricModelAttribute
{
    public int MetricModelAttributeID { get; set; }

    public int MetricID { get; set; }

    public int ModelAttributeID { get; set; }

    public string? Value { get; set; }

    public int DisplayOrder { get; set; }

    public int? TemplateID { get; set; }

    public string? Locks { get; set; }

    public bool Inherited { get; set; }

    public virtual Metric Metric { get; set; } = null!;

    public virtual ModelAttribute ModelAttribute { get; set; } = null!;
}
