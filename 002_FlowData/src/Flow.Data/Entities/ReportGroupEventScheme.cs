/*
 * Places one event scheme in a report group, with an optional event attribute, an alias and a
 * display order.
 */
namespace Flow.Data;

public class ReportGroupEventScheme
{
    public int ReportGroupEventSchemeID { get; set; }

    public int ReportGroupID { get; set; }

    public int EventSchemeID { get; set; }

    public int? EventAttributeID { get; set; }

    public string? Alias { get; set; }

    public int DisplayOrder { get; set; }
}
