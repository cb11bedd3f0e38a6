/*
 * One text value of a DimensionStatic, at most 128 characters long, carrying a DisplayOrder.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Flow.Data
{
    public class DimensionStaticOrdinal
    {
        [Key]
        public int DimensionStaticOrdinalID { get; set; }
        /// <summary>
        /// Required, so each value belongs to exactly one DimensionStatic.
        /// </summary>
        public int DimensionStaticID { get; set; }
        [Column(TypeName = "nvarchar(128)")]
        public string Value { get; set; }
        public int DisplayOrder { get; set; }

        [ForeignKey("DimensionStaticID"), InverseProperty("DimensionStaticOrdinals")]
        public virtual DimensionStatic DimensionStatic { get; set; }
    }
}
