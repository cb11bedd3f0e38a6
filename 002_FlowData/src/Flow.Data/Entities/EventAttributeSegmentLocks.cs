/*
 * Five lock flags for an attribute segment: the segment, its format, and its retrieved format,
 * enumeration and point. Each uses a short JSON key; the three retrieved ones share the "lr"
 * prefix and differ in the last letter.
 */
using Newtonsoft.Json;
using Flow.Data;

namespace Flow.Data
{
    #region EventAttributeSegmentLocks
    
    public class EventAttributeSegmentLocks
    {
        [JsonProperty("las")]
        public bool LockAttributeSegment { get; set; }
        [JsonProperty("lf")]
        public bool LockAttributeSegmentFormat { get; set; }
        [JsonProperty("lrf")]
        public bool LockAttributeSegmentRetrievedFormat { get; set; }
        [JsonProperty("lre")]
        public bool LockAttributeSegmentRetrievedEnumeration { get; set; }
        [JsonProperty("lrp")]
        public bool LockAttributeSegmentRetrievePoint { get; set; }
    }
    #endregion
}
