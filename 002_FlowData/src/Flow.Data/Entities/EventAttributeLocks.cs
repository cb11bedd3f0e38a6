/*
 * Lock flags for an event attribute's editable settings, each stored under a short Newtonsoft.Json
 * key. A key missing from the JSON leaves its flag false.
 */
using Newtonsoft.Json;
using Flow.Data;

namespace Flow.Data
{
    #region EventAttributeLocks
    
    public class EventAttributeLocks
    {
        [JsonProperty("la")]
        public bool LockAttribute { get; set; }
        [JsonProperty("ln")]
        public bool LockName { get; set; }
        [JsonProperty("ld")]
        public bool LockDescription { get; set; }
        /// <summary>
        /// Here "le" is the enumeration lock, but EventAttributeCalculationLocks uses "le" for its
        /// expression, so keys are unique only within one class.
        /// </summary>
        [JsonProperty("le")]
        public bool LockEnumeration { get; set; }
        [JsonProperty("lp")]
        public bool LockPalette { get; set; }
        [JsonProperty("lro")]
        public bool LockRefreshOffset { get; set; }
        [JsonProperty("ldt")]
        public bool LockDefaultType { get; set; }
        [JsonProperty("lgv")]
        public bool LockGroupOrValue { get; set; }
        [JsonProperty("lc")]
        public bool LockColumn { get; set; }
        [JsonProperty("lflt")]
        public bool LockFilterBy { get; set; }
    }
    #endregion
}
