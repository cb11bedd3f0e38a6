/*
 * Holds the expression lock for a measure collection, JSON key "le".
 */
using Newtonsoft.Json;
using Flow.Data;

namespace Flow.Data
{
    #region MeasureCollectionLocks
    
    public class MeasureCollectionLocks
    {
        [JsonProperty("le")]
        public bool LockExpression { get; set; }
    }
    #endregion
}
