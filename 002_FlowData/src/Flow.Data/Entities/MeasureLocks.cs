/*
 * Lock flags for a measure's name, description, format, projection, unit, retrieval, default and
 * initial values, time slice and set-to measure, each under a short JSON key.
 */
using Newtonsoft.Json;
using Flow.Data;

namespace Flow.Data
{
    #region MeasureLocks
    
    public class MeasureLocks
    {
        [JsonProperty("ln")]
        public bool LockName { get; set; }
        [JsonProperty("ld")]
        public bool LockDescription { get; set; }
        [JsonProperty("lf")]
        public bool LockFormat { get; set; }
        [JsonProperty("lp")]
        public bool LockProjected { get; set; }
        [JsonProperty("lu")]
        public bool LockUOM { get; set; }
        /// <summary>
        /// Here "lrt" locks the retrieval type, whereas the refresh-trigger lock classes use "lrt"
        /// for their refresh trigger.
        /// </summary>
        [JsonProperty("lrt")]
        public bool LockRetrievalType { get; set; }
        [JsonProperty("ldv")]
        public bool LockDefaultValue { get; set; }
        [JsonProperty("liv")]
        public bool LockInitialValue { get; set; }
        [JsonProperty("lits")]
        public bool LockTimeSliceType { get; set; }
        [JsonProperty("lst")]
        public bool LockSetToMeasureID { get; set; }
    }
    #endregion
}
