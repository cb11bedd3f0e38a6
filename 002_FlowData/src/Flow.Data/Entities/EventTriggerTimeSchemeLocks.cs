/*
 * Lock flags for an event trigger's time scheme, interval type, interval count and interval-start
 * interval type, each under a short JSON key and false by default.
 */
using Newtonsoft.Json;
using Flow.Data;

namespace Flow.Data
{
    #region EventTriggerTimeSchemeLocks
    
    public class EventTriggerTimeSchemeLocks
    {
        [JsonProperty("lts")]
        public bool LockTimeScheme { get; set; }
        [JsonProperty("lit")]
        public bool LockIntervalType { get; set; }
        [JsonProperty("lic")]
        public bool LockIntervalCount { get; set; }
        [JsonProperty("lisit")]
        public bool LockIntervalStartIntervalType { get; set; }
    }
    #endregion
}
