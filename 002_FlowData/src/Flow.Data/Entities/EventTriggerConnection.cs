/*
 * Links an event trigger to an optional connection at a given priority. It owns that link's
 * properties and the refresh triggers that point back at it.
 */
namespace Flow.Data
{
    using System;
    using System.Collections.Generic;
    
    public partial class EventTriggerConnection
    {
        public int EventTriggerConnectionID { get; set; }
        public int EventTriggerID { get; set; }
        /// <summary>
        /// Nullable, so a row can exist with no connection, and Connection is then unset.
        /// </summary>
        public Nullable<int> ConnectionID { get; set; }
        public int Priority { get; set; }
        public Nullable<int> TemplateID { get; set; }
        public string Locks { get; set; }
        /// <summary>
        /// Key for the Tag navigation below, which is typed as Measure rather than as a separate
        /// tag type.
        /// </summary>
        public Nullable<int> TagID { get; set; }
    
        public virtual Connection Connection { get; set; }
        public virtual EventTrigger EventTrigger { get; set; }
        public virtual ICollection<EventTriggerConnectionProperty> EventTriggerConnectionProperties { get; set; } = new List<EventTriggerConnectionProperty>();
        public virtual ICollection<EventTriggerRefreshTrigger> EventTriggerRefreshTriggers { get; set; } = new List<EventTriggerRefreshTrigger>();
        public virtual Measure Tag { get; set; }
    }
}
