/*
 * Groups a dataset's event schemes and measures into a named section that belongs to one Dataset.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace Flow.Data
{
    public class DatasetSection
    {
        public DatasetSection()
        {
            // Both collections start empty from the constructor.
            DatasetEventSchemes = new HashSet<DatasetEventScheme>();
            DatasetMeasures = new HashSet<DatasetMeasure>();
        }

        [Key]
        public int DatasetSectionID { get; set; }
        public int DatasetID { get; set; }
        [Column(TypeName = "nvarchar(128)")]
        public string Name { get; set; }
        public int DisplayOrder { get; set; }
        [Column(TypeName = "nvarchar(128)")]
        public string Label { get; set; }
        /// <summary>
        /// A required int with no navigation in this class.
        /// </summary>
        public int ReportGroupID { get; set; }

        /// <summary>
        /// The InverseProperty here pairs this link with Dataset.DatasetSections, which has no
        /// attribute of its own.
        /// </summary>
        [ForeignKey("DatasetID"), InverseProperty("DatasetSections")]
        public Dataset Dataset { get; set; }
        public ICollection<DatasetEventScheme> DatasetEventSchemes { get; set; }
        public ICollection<DatasetMeasure> DatasetMeasures { get; set; }
    }
}
