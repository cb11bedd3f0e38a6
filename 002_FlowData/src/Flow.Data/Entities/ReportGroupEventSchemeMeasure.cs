/*
 * Adds one measure to a report group event scheme entry, with an alias, a display order and an
 * optional measure limit and event attribute.
 */
namespace Flow.Data;

public class ReportGroupEventSchemeMeasure
{
    public int ReportGroupEventSchemeMeasureID { get; set; }

    public int ReportGroupEventSchemeID { get; set; }

    public int MeasureID { get; set; }

    public string? Alias { get; set; }

    public int DisplayOrder { get; set; }

    public int? MeasureLimitID { get; set; }

    public int? EventAttributeID { get; set; }
}
