/*
 * Describes one report server type within a package, by name, description and display order.
 */
namespace Flow.Data;

public class ReportServerType
{
    public int ReportServerTypeID { get; set; }

    public string Name { get; set; } = null!;

    public string? Description { get; set; }

    public int PackageID { get; set; }

    public int DisplayOrder { get; set; }
}
