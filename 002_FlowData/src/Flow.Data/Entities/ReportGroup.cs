/*
 * Holds one named, ordered group within a report, keyed by ReportID.
 */
namespace Flow.Data;

public class ReportGroup
{
    public int ReportGroupID { get; set; }

    public int ReportID { get; set; }

    public string? Name { get; set; }

    public int DisplayOrder { get; set; }
}
