/*
 * Maps a consumer record with a required ConsumerType, an optional Platform and TemplateServer,
 * descriptive text, a version number, and timestamps for release, modification and deletion. Its
 * property rows, event scheme links and measure links hang off it as collections. Each of these
 * collections starts as an empty list and names Consumer as its partner on the other side.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using System.ComponentModel;

namespace Flow.Data
{
    public class Consumer
    {
        [Key]
        public int ConsumerID { get; set; }
        public int ConsumerTypeID { get; set; }
        public int? PlatformID { get; set; }
        [Column(TypeName = "nvarchar(128)")]
        public string Name { get; set; }
        [Column(TypeName = "nvarchar(max)")]
        public string Description { get; set; }
        public int DisplayOrder { get; set; }
        [Column(TypeName = "nvarchar(128)")]
        public string Label { get; set; }
        public int? TemplateServerID { get; set; }
        public int? DerivationID { get; set; }
        /// <summary>
        /// Released and Deleted are nullable and may stay unset. Modified is required, so it must
        /// always hold a value inside the datetime range, which starts in 1753.
        /// </summary>
        [Column(TypeName = "datetime")]
        public DateTime? Released { get; set; }
        [Column(TypeName = "datetime")]
        public DateTime Modified { get; set; }
        [Column(TypeName = "datetime")]
        public DateTime? Deleted { get; set; }
        /// <summary>
        /// A plain int with no concurrency attribute, so nothing in this class increments or checks
        /// it.
        /// </summary>
        public int Version { get; set; }
        public int? TemplateID { get; set; }
        /// <summary>
        /// No column type is given, so Locks takes the provider's default string mapping, unlike
        /// the sized text columns above.
        /// </summary>
        public string Locks { get; set; }
        public bool Active { get; set; }

        [ForeignKey("ConsumerTypeID"), InverseProperty("Consumers")]
        public virtual ConsumerType ConsumerType { get; set; }

        [ForeignKey("PlatformID"), InverseProperty("Consumers")]
        public virtual Platform Platform { get; set; }

        [ForeignKey("TemplateServerID"), InverseProperty("Consumers")]
        public virtual TemplateServer TemplateServer { get; set; }

        [InverseProperty("Consumer")]
        public virtual ICollection<ConsumerProperty> ConsumerProperties { get; set; }
            = new List<ConsumerProperty>();

        [InverseProperty("Consumer")]
        public virtual ICollection<EventSchemeConsumer> EventSchemeConsumers { get; set; }
            = new List<EventSchemeConsumer>();

        [InverseProperty("Consumer")]
        public virtual ICollection<MeasureConsumer> MeasureConsumers { get; set; }
            = new List<MeasureConsumer>();
    }
}
