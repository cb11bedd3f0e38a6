/*
 * Declares no lock flags, so Newtonsoft.Json serializes it as an empty object.
 */
using Newtonsoft.Json;
using Flow.Data;

namespace Flow.Data
{
    #region MeasureCalculationDependancyLocks
    
    public class MeasureCalculationDependancyLocks
    {
    }
    #endregion
}
