/*
 * Describes a trigger that belongs to one event scheme and is typed by an EventType value. It owns
 * four child collections: connections, linked event schemes, refresh triggers and time schemes.
 * Each starts as an empty list.
 */
namespace Flow.Data
{
    using System;
    using System.Collections.Generic;
    
    public partial class EventTrigger
    {
        public int EventTriggerID { get; set; }
        public int EventSchemeID { get; set; }
        public EventType EventTypeID { get; set; }
        /// <summary>
        /// Orders this trigger among others; the class itself does not check for duplicate values.
        /// </summary>
        public int DisplayOrder { get; set; }
        public Nullable<int> TemplateID { get; set; }
        public string Locks { get; set; }
    
        /// <summary>
        /// Parent scheme; EventSchemeID holds the same key as a plain integer.
        /// </summary>
        public virtual EventScheme EventScheme { get; set; }
        public virtual ICollection<EventTriggerConnection> EventTriggerConnections { get; set; } = new List<EventTriggerConnection>();
        public virtual ICollection<EventTriggerEventScheme> EventTriggerEventSchemes { get; set; } = new List<EventTriggerEventScheme>();
        public virtual ICollection<EventTriggerRefreshTrigger> EventTriggerRefreshTriggers { get; set; } = new List<EventTriggerRefreshTrigger>();
        public virtual ICollection<EventTriggerTimeScheme> EventTriggerTimeSchemes { get; set; } = new List<EventTriggerTimeScheme>();
    }
}
