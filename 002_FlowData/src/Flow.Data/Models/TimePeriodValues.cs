/*
 * Groups measure values, time periods, attribute values, user names and replicated measure
 * properties into one JSON payload under short keys. Nothing here sets the arrays, so any of them
 * may be null.
 */
namespace Flow.Data.Models
{
    public class TimePeriodValues
    {
        [Newtonsoft.Json.JsonProperty("v")]
        public MeasureValue[] MeasureValues { get; set; }

        [Newtonsoft.Json.JsonProperty("tp")]
        public TimePeriod[] TimePeriods { get; set; }

        [Newtonsoft.Json.JsonProperty("a")]
        public AttributeValue[] AttributeValues { get; set; }

        [Newtonsoft.Json.JsonProperty("u")]
        public Username[] Usernames { get; set; }
        
        [Newtonsoft.Json.JsonProperty("rmp")]
        public Property[] ReplicatedMeasureProperties { get; set; }
    }
}
