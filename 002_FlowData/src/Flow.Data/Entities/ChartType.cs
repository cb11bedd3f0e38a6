/*
 * A catalog entry for a kind of chart, grouped under a required Package and listed back from Chart
 * through Charts. Text columns have fixed limits: Name and Label take 128 characters and ImageKey
 * 256, while Description is unbounded.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using System.ComponentModel;

namespace Flow.Data
{
    public class ChartType
    {
        [Key]
        public int ChartTypeID { get; set; }
        [Column(TypeName = "nvarchar(128)")]
        public string Name { get; set; }
        [Column(TypeName = "nvarchar(max)")]
        public string Description { get; set; }
        [Column(TypeName = "nvarchar(256)")]
        public string ImageKey { get; set; }
        /// <summary>
        /// Non-nullable, so each chart type must reference an existing Package row.
        /// </summary>
        public int PackageID { get; set; }
        public int DisplayOrder { get; set; }
        [Column(TypeName = "nvarchar(128)")]
        public string Label { get; set; }

        [ForeignKey("PackageID"), InverseProperty("ChartTypes")]
        public virtual Package Package { get; set; }

        [InverseProperty("ChartType")]
        public virtual ICollection<Chart> Charts { get; set; }
            = new List<Chart>();
    }
}
