/*
 * Maps an engine with a required EngineType, an optional Platform, naming text and an Active flag.
 * The event schemes, metrics, time schemes, property rows and log rows that point back to it are
 * held as collections. Each collection starts as an empty list and names Engine as its partner
 * navigation on the other side.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using System.ComponentModel;

namespace Flow.Data
{
    public class Engine
    {
        [Key]
        public int EngineID { get; set; }
        public int EngineTypeID { get; set; }
        /// <summary>
        /// Nullable, so an engine may exist without a platform, in which case Platform stays null.
        /// </summary>
        public int? PlatformID { get; set; }
        [Column(TypeName = "nvarchar(128)")]
        public string Name { get; set; }
        [Column(TypeName = "nvarchar(max)")]
        public string Description { get; set; }
        /// <summary>
        /// A plain flag that nothing in this class filters on.
        /// </summary>
        public bool Active { get; set; }
        public int DisplayOrder { get; set; }
        [Column(TypeName = "nvarchar(128)")]
        public string Label { get; set; }

        [ForeignKey("EngineTypeID"), InverseProperty("Engines")]
        public virtual EngineType EngineType { get; set; }

        [ForeignKey("PlatformID"), InverseProperty("Engines")]
        public virtual Platform Platform { get; set; }

        [InverseProperty("Engine")]
        public virtual ICollection<EngineProperty> EngineProperties { get; set; }
            = new List<EngineProperty>();

        [InverseProperty("Engine")]
        public virtual ICollection<EventScheme> EventSchemes { get; set; }
            = new List<EventScheme>();

        [InverseProperty("Engine")]
        public virtual ICollection<LogEngine> LogEngines { get; set; }
            = new List<LogEngine>();

        [InverseProperty("Engine")]
        public virtual ICollection<Metric> Metrics { get; set; }
            = new List<Metric>();

        [InverseProperty("Engine")]
        public virtual ICollection<TimeScheme> TimeSchemes { get; set; }
            = new List<TimeScheme>();
    }
}
