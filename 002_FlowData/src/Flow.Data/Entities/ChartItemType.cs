/*
 * A lookup of chart item kinds. Each ChartItemDetail names one through ChartItemTypeID, and
 * ChartItemDetails is the reverse collection.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Flow.Data
{
    public class ChartItemType
    {
        [Key]
        public int ChartItemTypeID { get; set; }
        /// <summary>
        /// The Name column holds at most 128 characters.
        /// </summary>
        [Column(TypeName = "nvarchar(128)")]
        public string Name { get; set; }

        [InverseProperty("ChartItemType")]
        public virtual ICollection<ChartItemDetail> ChartItemDetails { get; set; }
            = new List<ChartItemDetail>();
    }
}
