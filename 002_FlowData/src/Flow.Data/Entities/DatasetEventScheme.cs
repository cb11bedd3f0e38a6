/*
 * Places an event scheme in a dataset as a node of a tree. Each row may sit in a DatasetSection
 * and may have a parent row of the same type, with its children held in InverseParent. It also
 * owns the event attributes and measures chosen for that scheme. The constructor starts all three
 * collections empty.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Flow.Data
{
    public class DatasetEventScheme
    {
        public DatasetEventScheme()
        {
            DatasetEventSchemeEventAttributes = new HashSet<DatasetEventSchemeEventAttribute>();
            DatasetEventSchemeMeasures = new HashSet<DatasetEventSchemeMeasure>();
            InverseParent = new HashSet<DatasetEventScheme>();
        }

        [Key]
        public int DatasetEventSchemeID { get; set; }
        /// <summary>
        /// DatasetSectionID and ParentID are both nullable, so this class lets a row belong to a
        /// section, a parent, both or neither.
        /// </summary>
        public int? DatasetSectionID { get; set; }
        public int? ParentID { get; set; }
        public int EventSchemeID { get; set; }
        public int? EventAttributeID { get; set; }
        [Column(TypeName = "nvarchar(128)")]
        public string Alias { get; set; }
        public int DisplayOrder { get; set; }
        public int ReportGroupEventSchemeID { get; set; }

        [ForeignKey("DatasetSectionID"), InverseProperty("DatasetEventSchemes")]
        public DatasetSection DatasetSection { get; set; }

        [ForeignKey("EventSchemeID"), InverseProperty("DatasetEventSchemes")]
        public EventScheme EventScheme { get; set; }

        [ForeignKey("ParentID"), InverseProperty("InverseParent")]
        public DatasetEventScheme Parent { get; set; }
        public ICollection<DatasetEventSchemeEventAttribute> DatasetEventSchemeEventAttributes { get; set; }
        public ICollection<DatasetEventSchemeMeasure> DatasetEventSchemeMeasures { get; set; }
        public ICollection<DatasetEventScheme> InverseParent { get; set; }
    }
}
