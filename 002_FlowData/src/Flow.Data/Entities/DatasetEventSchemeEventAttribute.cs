/*
 * Chooses one EventAttribute for a DatasetEventScheme, with an alias of up to 128 characters and a
 * display order.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace Flow.Data
{
    public class DatasetEventSchemeEventAttribute
    {
        [Key]
        public int DatasetEventSchemeEventAttributeID { get; set; }
        public int DatasetEventSchemeID { get; set; }
        public int EventAttributeID { get; set; }
        [Column(TypeName = "nvarchar(128)")]
        public string Alias { get; set; }
        public int DisplayOrder { get; set; }
        /// <summary>
        /// A required int, so a value must be supplied. It has no navigation or foreign-key mapping
        /// in this class.
        /// </summary>
        public int ReportGroupEventSchemeEventAttributeID { get; set; }

        [ForeignKey("DatasetEventSchemeID"), InverseProperty("DatasetEventSchemeEventAttributes")]
        public DatasetEventScheme DatasetEventScheme { get; set; }

        [ForeignKey("EventAttributeID"), InverseProperty("DatasetEventSchemeEventAttributes")]
        public EventAttribute EventAttribute { get; set; }
    }
}
