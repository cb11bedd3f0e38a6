/*
 * Lock flags for a measure context, its refresh interval and its event-scheme aggregation, under
 * the keys "lc", "lri" and "lesa".
 */
using Newtonsoft.Json;
using Flow.Data;

namespace Flow.Data
{
    #region MeasureContextLocks
    
    public class MeasureContextLocks
    {
        [JsonProperty("lc")]
        public bool LockContext { get; set; }
        [JsonProperty("lri")]
        public bool LockRefreshInterval { get; set; }
        [JsonProperty("lesa")]
        public bool LockEventSchemeAggregation { get; set; }
    }
    #endregion
}
