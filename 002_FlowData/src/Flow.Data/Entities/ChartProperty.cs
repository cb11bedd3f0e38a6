/*
 * Keeps one property value for a whole chart, joining a Chart to a Property definition with a text
 * Value of up to 256 characters and a Lock flag.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Flow.Data
{
    public class ChartProperty
    {
        [Key]
        public int ChartPropertyID { get; set; }
        public int ChartID { get; set; }
        [Column(TypeName = "nvarchar(256)")]
        public string Value { get; set; }
        /// <summary>
        /// Required, so every row names a Property.
        /// </summary>
        public int PropertyID { get; set; }
        public bool Lock { get; set; }

        [ForeignKey("ChartID"), InverseProperty("ChartProperties")]
        public virtual Chart Chart { get; set; }

        [ForeignKey("PropertyID"), InverseProperty("ChartProperties")]
        public virtual Property Property { get; set; }
    }
}
