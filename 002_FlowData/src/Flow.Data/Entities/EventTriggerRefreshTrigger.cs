/*
 * Defines a refresh step for an event trigger through one of its connections, timed by a time
 * scheme, an interval type and a date-time. It owns a list of properties and has a display
 * position.
 */
namespace Flow.Data
{
    using System;
    using System.Collections.Generic;
    
    public partial class EventTriggerRefreshTrigger
    {
        public int EventTriggerRefreshTriggerID { get; set; }
        public int EventTriggerID { get; set; }
        /// <summary>
        /// Not nullable, so every refresh trigger must name a connection row; EventTriggerID is
        /// stored beside it as its own key.
        /// </summary>
        public int EventTriggerConnectionID { get; set; }
        public int TimeSchemeID { get; set; }
        public IntervalType IntervalTypeID { get; set; }
        public System.DateTime DateTime { get; set; }
        /// <summary>
        /// Orders refresh triggers within their trigger; uniqueness is not enforced here.
        /// </summary>
        public int DisplayOrder { get; set; }
        public Nullable<int> TemplateID { get; set; }
        public string Locks { get; set; }
    
        public virtual EventTrigger EventTrigger { get; set; }
        public virtual EventTriggerConnection EventTriggerConnection { get; set; }
        public virtual ICollection<EventTriggerRefreshTriggerProperty> EventTriggerRefreshTriggerProperties { get; set; } = new List<EventTriggerRefreshTriggerProperty>();
        public virtual TimeScheme TimeScheme { get; set; }
    }
}
