/*
 * Describes an event scheme by ID, name and description, with a string map of model attributes and
 * its event periods.
 */
using System.Collections.Generic;

namespace Flow.Plugin.Consumer
{
	public class EventScheme
	{
		public int EventSchemeID { get; set; }

		public string Name { get; set; }

		public string Description { get; set; }

		public Dictionary<string, string> ModelAttributes { get; set; }

		public EventPeriod[] EventPeriods { get; set; }
	}
}
