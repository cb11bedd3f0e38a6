/*
 * A single name/value property row owned by one event trigger connection, carrying a PropertyType,
 * a data type name, a label, a read-only flag and a display position.
 */
namespace Flow.Data
{
    using System;
    
    public partial class EventTriggerConnectionProperty
    {
        public int EventTriggerConnectionPropertyID { get; set; }
        public int EventTriggerConnectionID { get; set; }
        public PropertyType PropertyTypeID { get; set; }
        public string DataType { get; set; }
        public string Name { get; set; }
        public string Label { get; set; }
        /// <summary>
        /// Kept as text whatever DataType says, so any conversion happens outside this class.
        /// </summary>
        public string Value { get; set; }
        public bool Readonly { get; set; }
        public int DisplayOrder { get; set; }
        public Nullable<int> TemplateID { get; set; }
        /// <summary>
        /// One bool, unlike the Locks string on most neighbouring entities.
        /// </summary>
        public bool Lock { get; set; }
    
        public virtual EventTriggerConnection EventTriggerConnection { get; set; }
    }
}
