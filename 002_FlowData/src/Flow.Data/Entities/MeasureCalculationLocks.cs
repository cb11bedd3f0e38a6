/*
 * Holds the calculation lock flag under JSON key "lc", default false.
 */
using Newtonsoft.Json;
using Flow.Data;

namespace Flow.Data
{
    #region MeasureCalculationLocks
    
    public class MeasureCalculationLocks
    {
        [JsonProperty("lc")]
        public bool LockCalculation { get; set; }
    }
    #endregion
}
