using Newtonsoft.Json;

namespace Flow.Data.Models
{
	/// <summary>
	/// JSON form of a measure aggregation using short keys. Renaming a JsonProperty string changes
	/// the wire format for every payload. Locks from the entity is not carried. IDs default to 0
	/// and optional IDs to null. Scaling has no initialiser, so a payload without "s" yields 0, not
	/// 1. The enum properties take their zero value when their keys are absent.
	/// </summary>
	public class MeasureAggregation
    {
        /// <summary>
        /// Unique identifier 
        /// </summary>
        [JsonProperty("id")]
        public int MeasureAggregationID { get; set; }  = 0;

        /// <summary>
        /// Unique identifier of the measure 
        /// </summary>
        [JsonProperty("mid")]
        public int MeasureID { get; set; }  = 0;

        /// <summary>
        /// Unique identifier of the aggregated measure 
        /// </summary>
        [JsonProperty("aid")]
        public int? AggregatedMeasureID { get; set; }  = null;

        /// <summary>
        /// The Time Aggregation Type; (Average, Sum, First, Last, Minimum, Maximum) 
        /// </summary>
        [JsonProperty("at")]
        public AggregationType AggregationTypeID { get; set; }

        /// <summary>
        /// The Interval Type; Time Interval Type; (1: Per Second, 2: Per Minute, 3: Per Hour, 4: Per Day, 5: Per Week, 6: Per Month, 7: Per Year, 8: Per Hour (Shift), 9: Per Day (Shift) ) 
        /// </summary>
        [JsonProperty("it")]
        public IntervalType IntervalTypeID { get; set; }

        /// <summary>
        /// Scaling factor to apply to the aggregated measure (i.e. used to convert TPH to Daily Tonnes) 
        /// </summary>
        [JsonProperty("s")]
        public double Scaling { get; set; }

        /// <summary>
        /// If set then filters measure values by this event scheme measure mapping ID. If an event scheme measure 
        /// </summary>
        [JsonProperty("aesid")]
        public int? AggregatedEventSchemeID { get; set; }  = null;

        /// <summary>
        /// Event Aggregation Type; (None, Duration, Average, Sum, First, Last, Minimum, Maximum) 
        /// </summary>
        [JsonProperty("eagtid")]
        public EventAggregationType EventAggregationTypeID { get; set; }

        /// <summary>
        /// Event Attribute ID, used in combination with AttributeValue to filter measure values collected during a certain event with the specified attribute value. Required if AttributeValue is provided. 
        /// </summary>
        [JsonProperty("eatid")]
        public int? EventAttributeID { get; set; }  = null;

        /// <summary>
        /// Event Attribute Value, the value of the AttributeID on the event, where same attribute with specified value must have occurred during the event in order for Flow.Web to collected measure values.  Required if AttributeID property is provided, ignored if not 
        /// </summary>
        [JsonProperty("av")]
        public string? AttributeValue { get; set; }  = null;

        /// <summary>
        /// Template ID 
        /// </summary>
        [JsonProperty("tid")]
        public int? TemplateID { get; set; }  = null;
    }
}
