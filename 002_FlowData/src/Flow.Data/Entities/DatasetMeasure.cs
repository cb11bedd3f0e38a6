/*
 * Places a measure in a dataset as a node of a tree. Each row can sit in a DatasetSection and
 * under a parent DatasetMeasure, with its children in InverseParent. It points at a required
 * Measure plus an optional MeasureLimit and EventAttribute.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace Flow.Data
{
    public class DatasetMeasure
    {
        public DatasetMeasure()
        {
            // Children start as an empty set, so a new node can take children before it is saved.
            InverseParent = new HashSet<DatasetMeasure>();
        }

        [Key]
        public int DatasetMeasureID { get; set; }
        public int? DatasetSectionID { get; set; }
        public int? ParentID { get; set; }
        public int MeasureID { get; set; }
        [Column(TypeName = "nvarchar(128)")]
        public string Alias { get; set; }
        public int? MeasureLimitID { get; set; }
        public int? EventAttributeID { get; set; }
        public int DisplayOrder { get; set; }
        public int ReportGroupMeasureID { get; set; }

        [ForeignKey("DatasetSectionID"), InverseProperty("DatasetMeasures")]
        public DatasetSection DatasetSection { get; set; }

        [ForeignKey("EventAttributeID"), InverseProperty("DatasetMeasures")]
        public EventAttribute EventAttribute { get; set; }

        [ForeignKey("MeasureID"), InverseProperty("DatasetMeasures")]
        public Measure Measure { get; set; }

        [ForeignKey("MeasureLimitID"), InverseProperty("DatasetMeasures")]
        public MeasureLimit MeasureLimit { get; set; }

        /// <summary>
        /// A self-reference whose InverseProperty names InverseParent, so the parent link and the
        /// children collection map to one relationship.
        /// </summary>
        [ForeignKey("ParentID"), InverseProperty("InverseParent")]
        public DatasetMeasure Parent { get; set; }
        public ICollection<DatasetMeasure> InverseParent { get; set; }
    }
}
