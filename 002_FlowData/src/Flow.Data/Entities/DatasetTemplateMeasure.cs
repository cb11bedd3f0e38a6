/*
 * Like DatasetMeasure, but it points at a template Measure. Its rows form a tree, each optionally
 * in a DatasetSection and under a parent, with children collected in InverseParent.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace Flow.Data
{
    public class DatasetTemplateMeasure
    {
        public DatasetTemplateMeasure()
        {
            // An empty children set, so new nodes start as leaves.
            InverseParent = new HashSet<DatasetTemplateMeasure>();
        }

        [Key]
        public int DatasetTemplateMeasureID { get; set; }
        public int? DatasetSectionID { get; set; }
        public int? ParentID { get; set; }
        /// <summary>
        /// Required. Its navigation TemplateMeasure is typed Measure, so this key refers to a
        /// Measure row.
        /// </summary>
        public int TemplateMeasureID { get; set; }
        [Column(TypeName = "nvarchar(128)")]
        public string Alias { get; set; }
        public int DisplayOrder { get; set; }

        [ForeignKey("DatasetSectionID"), InverseProperty("DatasetTemplateMeasures")]
        public DatasetSection DatasetSection { get; set; }

        [ForeignKey("ParentID"), InverseProperty("InverseParent")]
        public DatasetTemplateMeasure Parent { get; set; }

        [ForeignKey("TemplateMeasureID"), InverseProperty("DatasetTemplateMeasures")]
        public Measure TemplateMeasure { get; set; }
        public ICollection<DatasetTemplateMeasure> InverseParent { get; set; }
    }
}
