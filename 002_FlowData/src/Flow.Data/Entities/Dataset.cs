/*
 * Maps a dataset definition: a required TimeScheme and interval type, an optional ReportFolder,
 * naming text and a ReportID, with its sections and log rows as collections. The navigations here
 * are not virtual, so a lazy-loading proxy can't override them. They hold related data only when
 * it is loaded along with the query.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using System.ComponentModel;

namespace Flow.Data
{
    public class Dataset
    {
        public Dataset()
        {
            DatasetSections = new HashSet<DatasetSection>();
            LogDatasets = new HashSet<LogDataset>();
        }

        [Key]
        public int DatasetID { get; set; }
        public int? ReportFolderID { get; set; }
        public int DatasetTypeID { get; set; }
        [Column(TypeName = "nvarchar(128)")]
        public string Name { get; set; }
        [Column(TypeName = "nvarchar(max)")]
        public string Description { get; set; }
        public int TimeSchemeID { get; set; }
        /// <summary>
        /// An IntervalType enum with no column type, so it is stored in the mapping's default form
        /// for enums.
        /// </summary>
        public IntervalType IntervalTypeID { get; set; }
        public int DisplayOrder { get; set; }
        [Column(TypeName = "nvarchar(128)")]
        public string Label { get; set; }
        public int ReportID { get; set; }

        [ForeignKey("ReportFolderID"), InverseProperty("Datasets")]
        public ReportFolder ReportFolder { get; set; }

        [ForeignKey("TimeSchemeID"), InverseProperty("Datasets")]
        public TimeScheme TimeScheme { get; set; }
        public ICollection<DatasetSection> DatasetSections { get; set; }
        public ICollection<LogDataset> LogDatasets { get; set; }
    }
}
