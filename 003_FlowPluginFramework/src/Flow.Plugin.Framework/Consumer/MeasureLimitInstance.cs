/*
 * Holds one dated measure limit instance with low and high bounds as strings and an
 * attribute-limit flag, and a value type keyed by event scheme, event attribute and enumeration
 * value.
 */
using System;
using System.Collections.Generic;

namespace Flow.Plugin.Consumer
{
	public class MeasureLimitInstance
	{
		public DateTime DateTime { get; set; }

		public string Low { get; set; }

		public string High { get; set; }

		public bool UseAttributeLimits { get; set; }

		public IEnumerable<MeasureLimitValue> Values { get; set; }
	}

	public class MeasureLimitValue
	{
		public string EventScheme { get; set; }

		public string EventAttribute { get; set; }

		public string EnumerationValue { get; set; }

		public IDictionary<string, string> Properties { get; set; }
	}
}
