/*
 * Adds one event attribute, with an alias and display order, to a report group event scheme entry.
 */
namespace Flow.Data;

public class ReportGroupEventSchemeEventAttribute
{
    public int ReportGroupEventSchemeEventAttributeID { get; set; }

    public int ReportGroupEventSchemeID { get; set; }

    public int EventAttributeID { get; set; }

    public string? Alias { get; set; }

    public int DisplayOrder { get; set; }
}
