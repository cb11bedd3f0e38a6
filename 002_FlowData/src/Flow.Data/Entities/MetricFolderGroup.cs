/*
 * Links one group to one metric folder by their IDs; both navigation properties are declared
 * non-nullable but stay null until set.
 */
namespace Flow.Data;

public class MetricFolderGroup
{
    public int MetricFolderGroupID { get; set; }

    public int GroupID { get; set; }

    public int MetricFolderID { get; set; }

    public virtual Group Group { get; set; } = null!;

    public virtual MetricFolder MetricFolder { get; set; } = null!;
}
