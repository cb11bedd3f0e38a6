/*
 * Holds the measure limit lock flag, serialized as JSON key "lml".
 */
using Newtonsoft.Json;
using Flow.Data;

namespace Flow.Data
{
    #region MeasureLimitLocks
    
    public class MeasureLimitLocks
    {
        [JsonProperty("lml")]
        public bool LockMeasureLimit { get; set; }
    }
    #endregion
}
