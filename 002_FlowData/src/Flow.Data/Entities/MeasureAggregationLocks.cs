/*
 * Lock flags for a measure aggregation: the aggregated source, aggregation type, interval type and
 * scaling, plus the event aggregation type, event aggregated measure, event attribute and
 * attribute value. Each is mapped to a short JSON key and is false when absent.
 */
using Newtonsoft.Json;
using Flow.Data;

namespace Flow.Data
{
    #region MeasureAggregationLocks
    
    public class MeasureAggregationLocks
    {
        [JsonProperty("las")]
        public bool LockAggregatedSource { get; set; }
        [JsonProperty("lat")]
        public bool LockAggregationType { get; set; }
        [JsonProperty("lit")]
        public bool LockIntervalType { get; set; }
        [JsonProperty("ls")]
        public bool LockScaling { get; set; }
        [JsonProperty("leat")]
        public bool LockEventAggregationType { get; set; }
        [JsonProperty("leam")]
        public bool LockEventAggregatedMeasure { get; set; }
        [JsonProperty("lea")]
        public bool LockEventAttribute { get; set; }
        [JsonProperty("lav")]
        public bool LockAttributeValue { get; set; }
    }
    #endregion
}
