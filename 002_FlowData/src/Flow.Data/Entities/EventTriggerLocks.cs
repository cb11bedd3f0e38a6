/*
 * Holds the single trigger lock flag, serialized as JSON key "lt".
 */
using Newtonsoft.Json;
using Flow.Data;

namespace Flow.Data
{
    #region EventTriggerLocks
    
    public class EventTriggerLocks
    {
        [JsonProperty("lt")]
        public bool LockTrigger { get; set; }
    }
    #endregion
}
