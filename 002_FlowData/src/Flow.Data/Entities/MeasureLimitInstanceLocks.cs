/*
 * Holds one lock flag for a measure limit instance, JSON key "lmli".
 */
using Newtonsoft.Json;
using Flow.Data;

namespace Flow.Data
{
    #region MeasureLimitInstanceLocks
    
    public class MeasureLimitInstanceLocks
    {
        [JsonProperty("lmli")]
        public bool LockMeasureLimitInstance { get; set; }
    }
    #endregion
}
