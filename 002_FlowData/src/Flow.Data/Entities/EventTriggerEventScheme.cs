/*
 * Ties an event trigger to an event scheme through an integer trigger type, optionally narrowed by
 * one event attribute and a text value.
 */
namespace Flow.Data
{
    using System;
    
    public partial class EventTriggerEventScheme
    {
        public int EventTriggerEventSchemeID { get; set; }
        public int EventTriggerID { get; set; }
        public int EventSchemeID { get; set; }
        /// <summary>
        /// Plain int, unlike EventTypeID on EventTrigger, which is an enum.
        /// </summary>
        public int TriggerTypeID { get; set; }
        /// <summary>
        /// Nullable; when null, no Attribute applies, and AttributeValue has no attribute to belong
        /// to.
        /// </summary>
        public Nullable<int> AttributeID { get; set; }
        public string AttributeValue { get; set; }
        public Nullable<int> TemplateID { get; set; }
        public string Locks { get; set; }
    
        public virtual EventAttribute Attribute { get; set; }
        public virtual EventScheme EventScheme { get; set; }
        public virtual EventTrigger EventTrigger { get; set; }
    }
}
