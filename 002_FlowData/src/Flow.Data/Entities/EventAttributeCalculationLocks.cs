/*
 * Holds the expression lock for an attribute calculation, serialized by Newtonsoft.Json as "le".
 */
using Newtonsoft.Json;
using Flow.Data;

namespace Flow.Data
{
    #region EventAttributeCalculationLocks
    
    public class EventAttributeCalculationLocks
    {
        [JsonProperty("le")]
        public bool LockExpression { get; set; }
    }
    #endregion
}
