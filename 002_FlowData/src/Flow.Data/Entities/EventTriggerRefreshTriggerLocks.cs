/*
 * Holds one refresh-trigger lock flag under JSON key "lrt", default false.
 */
using Newtonsoft.Json;
using Flow.Data;

namespace Flow.Data
{
    #region EventTriggerRefreshTriggerLocks
    
    public class EventTriggerRefreshTriggerLocks
    {
        [JsonProperty("lrt")]
        public bool LockRefreshTrigger { get; set; }
    }
    #endregion
}
