/*
 * Stores one attribute value for one metric folder, keyed by folder and attribute IDs, with a
 * display order, an optional template ID, lock text and an Inherited flag.
 */
namespace Flow.Data;

public class MetricFolderModelAttribute
{
    public int MetricFolderModelAttributeID { get; set; }

    public int MetricFolderID { get; set; }

    public int ModelAttributeID { get; set; }

    public string? Value { get; set; }

    public int DisplayOrder { get; set; }

    public int? TemplateID { get; set; }

    public string? Locks { get; set; }

    public bool Inherited { get; set; }

    public virtual MetricFolder MetricFolder { get; set; } = null!;

    public virtual ModelAttribute ModelAttribute { get; set; } = null!;
}
