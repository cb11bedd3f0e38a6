/*
 * Stores one property value for a chart item, linking ChartItem to a Property definition in the
 * same shape as the chart and component property rows.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Flow.Data
{
    public class ChartItemProperty
    {
        [Key]
        public int ChartItemPropertyID { get; set; }
        public int ChartItemID { get; set; }
        /// <summary>
        /// Limited to 256 characters by its column type.
        /// </summary>
        [Column(TypeName = "nvarchar(256)")]
        public string Value { get; set; }
        public int PropertyID { get; set; }
        public bool Lock { get; set; }

        [ForeignKey("ChartItemID"), InverseProperty("ChartItemProperties")]
        public virtual ChartItem ChartItem { get; set; }

        [ForeignKey("PropertyID"), InverseProperty("ChartItemProperties")]
        public virtual Property Property { get; set; }
    }
}
