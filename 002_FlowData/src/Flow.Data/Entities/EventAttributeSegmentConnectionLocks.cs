/*
 * Two lock flags for a segment connection: the connection under "lc" and the priority under "lp",
 * both false by default.
 */
using Newtonsoft.Json;
using Flow.Data;

namespace Flow.Data
{
    #region EventAttributeSegmentConnectionLocks
    
    public class EventAttributeSegmentConnectionLocks
    {
        [JsonProperty("lc")]
        public bool LockConnection { get; set; }
        [JsonProperty("lp")]
        public bool LockPriority { get; set; }
    }
    #endregion
}
