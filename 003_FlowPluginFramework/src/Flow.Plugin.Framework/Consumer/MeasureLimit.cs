/*
 * Describes a limit on a measure: its type, limit, scheme names, comparator and extra properties,
 * with the dated instances of the limit.
 */
using System;
using System.Collections.Generic;

namespace Flow.Plugin.Consumer;

	public class MeasureLimit
	{
		public string LimitType { get; set; }

		/// <remarks>
      /// This property is introduced in 7.1
      /// </remarks>
      public Version LimitTypeVersion { get; set; } 

      public string Limit { get; set; }

		public string TimeScheme { get; set; }

		public string EventScheme { get; set; }

		public string ComparatorType { get; set; }

		public IDictionary<string, string> Properties { get; set; }

		public IEnumerable<MeasureLimitInstance> Instances { get; set; }
	}
