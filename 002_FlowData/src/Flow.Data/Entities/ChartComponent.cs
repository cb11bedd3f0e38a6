/*
 * Maps one chart component row that belongs to a single Chart through ChartID and owns property
 * rows and chart items. Details point back at it in two ways, once as their own component and once
 * as a parent. That is why each navigation names its InverseProperty partner, so the two links
 * don't get mixed up.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Flow.Data
{
    public class ChartComponent
    {
        [Key]
        public int ChartComponentID { get; set; }
        public int ChartID { get; set; }
        public int? TemplateID { get; set; }

        [ForeignKey("ChartID"), InverseProperty("ChartComponents")]
        public virtual Chart Chart { get; set; }

        /// <summary>
        /// This is a single reference rather than a collection. It is paired with the
        /// ChartComponent navigation on the detail side, not with that side's Parent link.
        /// </summary>
        [InverseProperty("ChartComponent")]
        public virtual ChartComponentDetail ChartComponentDetailChartComponent { get; set; }

        [InverseProperty("Parent")]
        public virtual ICollection<ChartComponentDetail> ChartComponentDetailParents { get; set; }
            = new List<ChartComponentDetail>();

        [InverseProperty("ChartComponent")]
        public virtual ICollection<ChartComponentProperty> ChartComponentProperties { get; set; }
            = new List<ChartComponentProperty>();

        [InverseProperty("ChartComponent")]
        public virtual ICollection<ChartItem> ChartItems { get; set; }
            = new List<ChartItem>();
    }
}
