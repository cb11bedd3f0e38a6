/*
 * Lock flags for an event scheme's name, description, refresh, purge, index, interval and duration
 * settings, each mapped to a short JSON key and false unless present.
 */
using Newtonsoft.Json;
using Flow.Data;

namespace Flow.Data
{
    #region EventSchemeLocks
    
    public class EventSchemeLocks
    {
        [JsonProperty("ln")]
        public bool LockName { get; set; }
        [JsonProperty("ld")]
        public bool LockDescription { get; set; }
        [JsonProperty("lro")]
        public bool LockRefreshOffset { get; set; }
        [JsonProperty("lpa")]
        public bool LockPurgeAge { get; set; }
        /// <summary>
        /// "lits" also appears in MeasureLocks for a different flag, so stored lock JSON only makes
        /// sense with the class it was written for.
        /// </summary>
        [JsonProperty("lits")]
        public bool LockIndexTimeScheme { get; set; }
        [JsonProperty("lit")]
        public bool LockIntervalType { get; set; }
        [JsonProperty("lii")]
        public bool LockIndexInitial { get; set; }
        [JsonProperty("lmind")]
        public bool LockMinimumDuration { get; set; }
        [JsonProperty("lmaxd")]
        public bool LockMaximumDuration { get; set; }
    }
    #endregion
}
