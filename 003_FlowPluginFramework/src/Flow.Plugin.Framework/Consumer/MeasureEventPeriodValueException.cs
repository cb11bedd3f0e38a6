/*
 * A plain record, not a thrown exception, of a named low and high bound at a time.
 */
using System;

namespace Flow.Plugin.Consumer
{
	public class MeasureEventPeriodValueException
	{
		public string Low { get; set; }
		public string High { get; set; }
		public string Name { get; set; }
		public DateTime DateTime { get; set; }
	}
}
