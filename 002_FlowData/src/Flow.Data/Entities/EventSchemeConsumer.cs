/*
 * Binds a Consumer to an EventScheme, optionally through an IntegrationEngine. It holds an active
 * flag, a TemplateID, Locks and its own property list.
 */
using System;
using System.Collections.Generic;

namespace Flow.Data
{
    public class EventSchemeConsumer
    {
        public int EventSchemeConsumerID { get; set; }
        public int EventSchemeID { get; set; }
        public int ConsumerID { get; set; }
        public int? IntegrationEngineID { get; set; }
        public bool Active { get; set; }
        /// <summary>
        /// Keeps separate DateTime values for attributes, comments and the scheme itself. It also
        /// has nullable Backfill, PeriodStart and AttributePeriodStart values, and each can be set
        /// independently for each consumer.
        /// </summary>
        public DateTime AttributeDateTime { get; set; }
        public DateTime? Backfill { get; set; }
        public DateTime? PeriodStart { get; set; }
        public int? TemplateID { get; set; }
        public string? Locks { get; set; }
        public DateTime CommentDateTime { get; set; }
        public DateTime DateTime { get; set; }
        public DateTime? AttributePeriodStart { get; set; }

        public virtual Consumer Consumer { get; set; } = default!;
        public virtual EventScheme EventScheme { get; set; } = default!;
        public virtual IntegrationEngine IntegrationEngine { get; set; } = default!;
        public virtual ICollection<EventSchemeConsumerProperty> EventSchemeConsumerProperties { get; set; } = new List<EventSchemeConsumerProperty>();
    }
}
