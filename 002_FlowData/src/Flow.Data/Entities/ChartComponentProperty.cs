/*
 * Holds one setting for a chart component, joining a ChartComponent to a Property definition with
 * a text Value and a Lock flag.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Flow.Data
{
    public class ChartComponentProperty
    {
        [Key]
        public int ChartComponentPropertyID { get; set; }
        public int ChartComponentID { get; set; }
        /// <summary>
        /// Stored as nvarchar(256), so text longer than 256 characters won't fit the column.
        /// </summary>
        [Column(TypeName = "nvarchar(256)")]
        public string Value { get; set; }
        public int PropertyID { get; set; }
        public bool Lock { get; set; }

        [ForeignKey("ChartComponentID"), InverseProperty("ChartComponentProperties")]
        public virtual ChartComponent ChartComponent { get; set; }

        [ForeignKey("PropertyID"), InverseProperty("ChartComponentProperties")]
        public virtual Property Property { get; set; }
    }
}
