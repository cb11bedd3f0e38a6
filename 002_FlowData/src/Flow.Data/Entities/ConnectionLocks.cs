/*
 * Maps the connection lock flag to the short JSON key "lc"; when the key is absent, the flag stays
 * false.
 */
using Newtonsoft.Json;
using Flow.Data;

namespace Flow.Data
{
    #region ConnectionLocks
    
    public class ConnectionLocks
    {
        [JsonProperty("lc")]
        public bool LockConnection { get; set; }
    }
    #endregion
}
