/*
 * A nullable numeric value paired with an OPC quality code, serialized as v and q.
 */
using System;
using Newtonsoft.Json;

namespace Flow.Plugin.DataSource
{
	[Serializable]
	public class MeasureValue
   {
		[JsonProperty(PropertyName = "v")]
		public double? Value { get; set; }
		[JsonProperty(PropertyName = "q")]
		public int OPCQuality { get; set; }
	}
}
