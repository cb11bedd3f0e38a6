/*
 * Links one group to one report folder by their IDs, with required navigation properties that are
 * null until set.
 */
namespace Flow.Data;

public class ReportFolderGroup
{
    public int ReportFolderGroupID { get; set; }

    public int GroupID { get; set; }

    public int ReportFolderID { get; set; }

    public virtual Group Group { get; set; } = null!;

    public virtual ReportFolder ReportFolder { get; set; } = null!;
}
