/*
 * Models an event attribute: its owning event scheme, retrieval and refresh settings, display
 * data, and the many related rows that point at it. ToString is its only behaviour and reads the
 * EventScheme navigation, so that reference must be loaded before an instance is formatted.
 */
using System;
using System.Collections.Generic;
using Flow.Data;

namespace Flow.Data
{
    #region EventAttribute
    
    public class EventAttribute
    {
        #region method
        /// <summary>
        /// Joins the scheme name and the attribute name with one space; for example, scheme "Shift"
        /// and attribute "Crew" give "Shift Crew". A null EventScheme throws
        /// NullReferenceException, while a null Name only leaves a trailing space.
        /// </summary>
        public override string ToString()
        {
            return EventScheme.Name + " " + Name;
        }
        #endregion
        #region Properties
        
        public int EventAttributeID { get; set; }
        public int EventSchemeID { get; set; }
        public string Name { get; set; }
        public string? Description { get; set; }
        /// <summary>
        /// Typed as the EventRetrievalType enum even though the name ends in ID.
        /// </summary>
        public EventRetrievalType RetrievalTypeID { get; set; }
        public int RefreshOffset { get; set; }
        public DateTime DateTime { get; set; }
        public int DisplayOrder { get; set; }
        public DateTime? Backfill { get; set; }
        public int? EnumerationID { get; set; }
        public string Label { get; set; }
        public int PaletteID { get; set; }
        public int? TemplateID { get; set; }
        /// <summary>
        /// Kept here as raw nullable text; nothing in this class parses it.
        /// </summary>
        public string? Locks { get; set; }

        #endregion
        #region References

        public virtual Enumeration? Enumeration { get; set; }
        /// <summary>
        /// This single reference and the EventAttributeManualFilterAttributes collection are two
        /// distinct relationships to the same EventAttributeManual type.
        /// </summary>
        public virtual EventAttributeManual? EventAttributeManualEventAttribute { get; set; }
        public virtual EventScheme EventScheme { get; set; }
        public virtual Palette Palette { get; set; }
        /// <summary>
        /// Collections start empty rather than null. Every navigation is virtual, so a derived
        /// proxy type can override it.
        /// </summary>
        public virtual ICollection<AttributeValue> AttributeValues { get; set; } = new List<AttributeValue>();
        public virtual ICollection<ChartComponentDetail> ChartComponentDetails { get; set; } = new List<ChartComponentDetail>();
        public virtual ICollection<ChartItemDetail> ChartItemDetails { get; set; } = new List<ChartItemDetail>();
        public virtual ICollection<EventAttributeCalculationDependancy> EventAttributeCalculationDependancies { get; set; } = new List<EventAttributeCalculationDependancy>();
        public virtual ICollection<EventAttributeCalculation> EventAttributeCalculations { get; set; } = new List<EventAttributeCalculation>();
        public virtual ICollection<EventAttributeEventPeriod> EventAttributeEventPeriods { get; set; } = new List<EventAttributeEventPeriod>();
        public virtual ICollection<EventAttributeManual> EventAttributeManualFilterAttributes { get; set; } = new List<EventAttributeManual>();
        public virtual ICollection<EventAttributeSegment> EventAttributeSegments { get; set; } = new List<EventAttributeSegment>();
        public virtual ICollection<EventAttributeValue> EventAttributeValues { get; set; } = new List<EventAttributeValue>();
        public virtual ICollection<EventTriggerEventScheme> EventTriggerEventSchemes { get; set; } = new List<EventTriggerEventScheme>();
        public virtual ICollection<MeasureAggregation> MeasureAggregations { get; set; } = new List<MeasureAggregation>();
        public virtual ICollection<MeasureEventSchemeAttribute> MeasureEventSchemeAttributes { get; set; } = new List<MeasureEventSchemeAttribute>();
        public virtual ICollection<MessageSegment> MessageSegments { get; set; } = new List<MessageSegment>();
        public virtual ICollection<TagTransformEventSchemeEventAttribute> TagTransformEventSchemeEventAttributes { get; set; } = new List<TagTransformEventSchemeEventAttribute>();
        #endregion
    }
    #endregion
}
