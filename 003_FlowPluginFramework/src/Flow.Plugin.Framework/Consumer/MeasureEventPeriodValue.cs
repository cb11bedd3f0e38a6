/*
 * One value of a measure for an event period: a nullable number with quality, preferred and
 * version fields, an optional user ID, an event attribute map, comments and exceptions.
 */
using System;
using System.Collections.Generic;

namespace Flow.Plugin.Consumer;

	public class MeasureEventPeriodValue
 {
		public DateTime DateTime { get; set; }

		public long MeasureEventPeriodValueID { get; set; }

		public double? Value { get; set; }

		public int Quality { get; set; }

		public bool Preferred { get; set; }

		public int Version { get; set; }

		public int VersionType { get; set; }

		public int? UsernameID { get; set; }

		public Dictionary<string, string> EventAttributes { get; set; }

		public MeasureEventPeriodValueComment[] Comments { get; set; }

		public MeasureEventPeriodValueException[] Exceptions { get; set; }

	}
