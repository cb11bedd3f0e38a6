/*
 * A named user group. Its collections join it to users, form folders, measures, message channels,
 * metric folders, report folders and server keys. Each collection starts as an empty list.
 */
namespace Flow.Data
{
    using System.Collections.Generic;
    
    public partial class Group
    {
        public int GroupID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Label { get; set; }

        public virtual ICollection<FormFolderGroup> FormFolderGroups { get; set; } = new List<FormFolderGroup>();
        /// <summary>
        /// Membership rows; each pairs this group with one user.
        /// </summary>
        public virtual ICollection<GroupsUsername> GroupsUsernames { get; set; } = new List<GroupsUsername>();
        public virtual ICollection<MeasureGroup> MeasureGroups { get; set; } = new List<MeasureGroup>();
        public virtual ICollection<MessageChannelGroup> MessageChannelGroups { get; set; } = new List<MessageChannelGroup>();
        public virtual ICollection<MetricFolderGroup> MetricFolderGroups { get; set; } = new List<MetricFolderGroup>();
        public virtual ICollection<ReportFolderGroup> ReportFolderGroups { get; set; } = new List<ReportFolderGroup>();
        /// <summary>
        /// Server keys owned by this group, not a join table.
        /// </summary>
        public virtual ICollection<ServerKey> ServerKeys { get; set; } = new List<ServerKey>();
    }
}
