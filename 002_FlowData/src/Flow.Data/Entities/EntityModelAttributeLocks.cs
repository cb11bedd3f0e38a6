/*
 * Holds one lock flag for an entity-model attribute's value, JSON key "lv".
 */
using Newtonsoft.Json;
using Flow.Data;

namespace Flow.Data
{
    #region EntityModelAttributeLocks
    
    public class EntityModelAttributeLocks
    {
        [JsonProperty("lv")]
        public bool LockValue { get; set; }
    }
    #endregion
}
