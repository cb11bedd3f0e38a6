/*
 * Each row ties a Chart to a DateTime and, optionally, a Username.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Flow.Data
{
    public class ChartUsage
    {
        /// <summary>
        /// A long key, so identities can go past int's limit of 2,147,483,647.
        /// </summary>
        [Key]
        public long ChartUsageID { get; set; }
        public int ChartID { get; set; }
        /// <summary>
        /// A SQL datetime column, which can't hold dates before 1753 and rounds times to steps of
        /// about 3 ms.
        /// </summary>
        [Column(TypeName = "datetime")]
        public DateTime DateTime { get; set; }
        public int? UsernameID { get; set; }

        [ForeignKey("ChartID"), InverseProperty("ChartUsages")]
        public virtual Chart Chart { get; set; }

        [ForeignKey("UsernameID"), InverseProperty("ChartUsages")]
        public virtual Username Username { get; set; }
    }
}
