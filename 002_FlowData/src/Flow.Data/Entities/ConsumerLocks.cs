/*
 * Holds the consumer lock flag under JSON key "lc", default false.
 */
using Newtonsoft.Json;
using Flow.Data;

namespace Flow.Data
{
    #region ConsumerLocks
    
    public class ConsumerLocks
    {
        [JsonProperty("lc")]
        public bool LockConsumer { get; set; }
    }
    #endregion
}
