/*
 * A lookup row naming a kind of chart component. Each ChartComponentDetail points to one type
 * through ChartComponentTypeID, and ChartComponentDetails lists them from this side.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Flow.Data
{
    public class ChartComponentType
    {
        [Key]
        public int ChartComponentTypeID { get; set; }
        [Column(TypeName = "nvarchar(128)")]
        public string Name { get; set; }

        [InverseProperty("ChartComponentType")]
        public virtual ICollection<ChartComponentDetail> ChartComponentDetails { get; set; }
            = new List<ChartComponentDetail>();
    }
}
