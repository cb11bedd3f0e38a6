/*
 * Holds one refresh-trigger lock flag under JSON key "lrt", false when the key is absent.
 */
using Newtonsoft.Json;
using Flow.Data;

namespace Flow.Data
{
    #region EventAttributeSegmentRefreshTriggerLocks
    
    public class EventAttributeSegmentRefreshTriggerLocks
    {
        [JsonProperty("lrt")]
        public bool LockRefreshTrigger { get; set; }
    }
    #endregion
}
