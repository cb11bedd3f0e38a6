/*
 * Carries a measure's identity, naming, unit, format and interval type, its model attributes, its
 * time and event schemes named as strings, and its time periods, event periods and limits.
 */
using System.Collections.Generic;

namespace Flow.Plugin.Consumer
{
	public class Measure
	{
		public int MeasureID { get; set; }

		public string Parent { get; set; }

		public string Name { get; set; }

		public string HierarchicalName { get; set; }

		public string Description { get; set; }

		public string UOM { get; set; }

		public string Format { get; set; }

		public string IntervalType { get; set; }

		public Dictionary<string, string> ModelAttributes { get; set; }

		public string TimeScheme { get; set; }

		public string EventScheme { get; set; }

		public TimePeriod[] TimePeriods { get; set; }

		public EventPeriod[] EventPeriods { get; set; }

		public MeasureLimit[] MeasureLimits { get; set; }
	}
}
