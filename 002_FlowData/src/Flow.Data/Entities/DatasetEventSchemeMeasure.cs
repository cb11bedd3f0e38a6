/*
 * Chooses one Measure for a DatasetEventScheme, optionally tied to a MeasureLimit and an
 * EventAttribute, with an alias and a display order.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace Flow.Data
{
    public class DatasetEventSchemeMeasure
    {
        [Key]
        public int DatasetEventSchemeMeasureID { get; set; }
        public int DatasetEventSchemeID { get; set; }
        public int MeasureID { get; set; }
        [Column(TypeName = "nvarchar(128)")]
        public string Alias { get; set; }
        /// <summary>
        /// MeasureLimitID and EventAttributeID are nullable, and when they are null their
        /// navigations stay null.
        /// </summary>
        public int? MeasureLimitID { get; set; }
        public int? EventAttributeID { get; set; }
        public int DisplayOrder { get; set; }
        /// <summary>
        /// Has no navigation here, so this class maps it to no other table.
        /// </summary>
        public int ReportGroupEventSchemeMeasureID { get; set; }

        [ForeignKey("DatasetEventSchemeID"), InverseProperty("DatasetEventSchemeMeasures")]
        public DatasetEventScheme DatasetEventScheme { get; set; }

        [ForeignKey("EventAttributeID"), InverseProperty("DatasetEventSchemeMeasures")]
        public EventAttribute EventAttribute { get; set; }

        [ForeignKey("MeasureID"), InverseProperty("DatasetEventSchemeMeasures")]
        public Measure Measure { get; set; }

        [ForeignKey("MeasureLimitID"), InverseProperty("DatasetEventSchemeMeasures")]
        public MeasureLimit MeasureLimit { get; set; }
    }
}
