/*
 * Maps one chart item under a ChartComponent, built in the same shape as the component. It has one
 * detail of its own, details that name it as parent, and a set of property rows.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Flow.Data
{
    public class ChartItem
    {
        [Key]
        public int ChartItemID { get; set; }
        public int ChartComponentID { get; set; }
        public int? TemplateID { get; set; }

        [ForeignKey("ChartComponentID"), InverseProperty("ChartItems")]
        public virtual ChartComponent ChartComponent { get; set; }

        /// <summary>
        /// One-to-one partner of ChartItemDetail.ChartItem, kept apart from the Parent collection
        /// below by the InverseProperty names.
        /// </summary>
        [InverseProperty("ChartItem")]
        public virtual ChartItemDetail ChartItemDetailChartItem { get; set; }

        [InverseProperty("Parent")]
        public virtual ICollection<ChartItemDetail> ChartItemDetailParents { get; set; }
            = new List<ChartItemDetail>();

        [InverseProperty("ChartItem")]
        public virtual ICollection<ChartItemProperty> ChartItemProperties { get; set; }
            = new List<ChartItemProperty>();
    }
}
