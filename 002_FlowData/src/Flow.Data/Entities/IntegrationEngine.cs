/*
 * A named integration engine of a given type, optionally tied to a platform and marked active or
 * not. It owns properties and the event scheme and measure consumers that use it.
 */
namespace Flow.Data
{
    using System;
    using System.Collections.Generic;
    
    public partial class IntegrationEngine
    {
        public int IntegrationEngineID { get; set; }
        public int IntegrationEngineTypeID { get; set; }
        /// <summary>
        /// Nullable, so an engine can exist without a platform.
        /// </summary>
        public Nullable<int> PlatformID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// A flag stored on the row; nothing in this class acts on it.
        /// </summary>
        public bool Active { get; set; }
        public int DisplayOrder { get; set; }
        public string Label { get; set; }

        public virtual ICollection<EventSchemeConsumer> EventSchemeConsumers { get; set; } = new List<EventSchemeConsumer>();
        public virtual IntegrationEngineType IntegrationEngineType { get; set; }
        public virtual ICollection<IntegrationEngineProperty> IntegrationEngineProperties { get; set; } = new List<IntegrationEngineProperty>();
        public virtual ICollection<MeasureConsumer> MeasureConsumers { get; set; } = new List<MeasureConsumer>();
        public virtual Platform Platform { get; set; }
    }
}
