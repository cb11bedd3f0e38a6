/*
 * Places one measure in a report group with its alias, hierarchy level, optional limit and event
 * attribute, a sub-report type, a link and display styling given as text colours and bold and
 * italic flags. It holds only IDs, with no navigation properties.
 */
namespace Flow.Data;

public class ReportGroupMeasure
{
    public int ReportGroupMeasureID { get; set; }

    public int ReportGroupID { get; set; }

    public int MeasureID { get; set; }

    public int? EventAttributeID { get; set; }

    public string? Alias { get; set; }

    public int Hierarchy { get; set; }

    public int? MeasureLimitID { get; set; }

    /// <summary>
    /// Typed as SubReportType rather than int.
    /// </summary>
    public SubReportType SubReportTypeID { get; set; }

    public string? Link { get; set; }

    public string? Forecolor { get; set; }

    public string? Backcolor { get; set; }

    public bool FontBold { get; set; }

    public bool FontItalic { get; set; }

    public int DisplayOrder { get; set; }

    public int? DrillDownMeasureID { get; set; }

    /// <summary>
    /// Seven optional measure IDs follow, one for each of the HTD, STD, DTD, WTD, MTD, QTD and YTD
    /// prefixes; each is nullable, so any of them can be left unset.
    /// </summary>
    public int? HTDAggregatedMeasureID { get; set; }

    public int? STDAggregatedMeasureID { get; set; }

    public int? DTDAggregatedMeasureID { get; set; }

    public int? WTDAggregatedMeasureID { get; set; }

    public int? MTDAggregatedMeasureID { get; set; }

    public int? QTDAggregatedMeasureID { get; set; }

    public int? YTDAggregatedMeasureID { get; set; }
}
