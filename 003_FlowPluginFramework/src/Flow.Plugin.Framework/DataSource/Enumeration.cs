/*
 * An enumeration is an ordered collection of ordinal and string value pairs, built empty or around
 * a given list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Newtonsoft.Json;

namespace Flow.Plugin.DataSource
{
	[Serializable]
	public class Enumeration
	{
		public Enumeration()
		{
			_ordinalValues = new Collection<OrdinalValue>();
		}

		/// <summary>
		/// Collection wraps the given list instead of copying it, so later changes to the caller's
		/// list show here; a null list throws ArgumentNullException.
		/// </summary>
		public Enumeration(IList<OrdinalValue> ordinalValues)
		{
			_ordinalValues = new Collection<OrdinalValue>(ordinalValues);
		}

		private Collection<OrdinalValue> _ordinalValues;
		public Collection<OrdinalValue> OrdinalValues { get { return _ordinalValues; } }
	}

	[Serializable]
	public class OrdinalValue
	{
		[JsonProperty(PropertyName = "o")]
		public int? Ordinal { get; set; }

		[JsonProperty(PropertyName = "v")]
		public string Value { get; set; }
	}
}
