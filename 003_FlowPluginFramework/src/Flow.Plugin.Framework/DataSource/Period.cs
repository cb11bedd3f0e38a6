/*
 * A start and end time pair serialized by Json.NET as s and e.
 */
using System;

namespace Flow.Plugin.DataSource;

[Serializable]
public class Period
{
   [Newtonsoft.Json.JsonProperty(PropertyName = "s")]
   public DateTime PeriodStart { get; set; }

   [Newtonsoft.Json.JsonProperty(PropertyName = "e")]
   public DateTime PeriodEnd { get; set; }
}
