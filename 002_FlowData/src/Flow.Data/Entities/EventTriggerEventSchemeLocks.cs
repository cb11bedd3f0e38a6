/*
 * Four lock flags for an event trigger's link to an event scheme: the scheme, trigger type,
 * attribute and attribute value, each under a short JSON key.
 */
using Newtonsoft.Json;
using Flow.Data;

namespace Flow.Data
{
    #region EventTriggerEventSchemeLocks
    
    public class EventTriggerEventSchemeLocks
    {
        [JsonProperty("les")]
        public bool LockEventScheme { get; set; }
        [JsonProperty("ltt")]
        public bool LockTriggerType { get; set; }
        [JsonProperty("la")]
        public bool LockAttribute { get; set; }
        [JsonProperty("lav")]
        public bool LockAttributeValue { get; set; }
    }
    #endregion
}
