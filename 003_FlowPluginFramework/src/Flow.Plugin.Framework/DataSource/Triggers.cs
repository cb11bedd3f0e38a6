/*
 * Trigger timestamps with quality, an optional From and To range and a warning list; the list
 * constructor wraps the given list rather than copying it, and a null list throws.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Flow.Plugin.DataSource
{
	[Serializable]
	public class Triggers
	{
		public List<string> Warnings { get; set; } = new();

		public Triggers()
		{
			_values = new Collection<TriggerValue>();
		}

		public Triggers(IList<TriggerValue> triggers)
		{
			_values = new Collection<TriggerValue>(triggers);
		}

		private Collection<TriggerValue> _values;
		public Collection<TriggerValue> Values { get { return _values; } }

		public DateTime? From { get; set; }
		public DateTime? To { get; set; }
	}

	[Serializable]
	public class TriggerValue
	{
		[JsonProperty(PropertyName = "t")]
		public DateTime TimeStamp { get; set; }
		[JsonProperty(PropertyName = "q")]
		public int OPCQuality { get; set; }
	}
}
