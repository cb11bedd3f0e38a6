/*
 * Describes a named, labelled template folder ordered by DisplayOrder; ParentID is nullable and
 * has no navigation property, so any parent must be looked up by ID.
 */
namespace Flow.Data;

public class TemplateFolder
{
    public int TemplateFolderID { get; set; }

    public string Name { get; set; } = null!;

    public string Label { get; set; } = null!;

    public int? ParentID { get; set; }

    public int DisplayOrder { get; set; }
}
