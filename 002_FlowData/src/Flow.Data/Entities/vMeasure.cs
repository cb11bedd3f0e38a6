/*
 * Flat descriptive row for one measure: its model path and folder, metric, text and format,
 * location, and platform and engine. Interval and retrieval types appear twice, once as display
 * strings and once as typed IDs.
 */
using System;

namespace Flow.Data
{
	public class vMeasure
	{
		public string ModelPath { get; set; }

		public string ModelFolder { get; set; }

		public string Metric { get; set; }

		public string Measure { get; set; }

		public string Description { get; set; }

		public string UOM { get; set; }

		public string Format { get; set; }

		public string IntervalType { get; set; }

		public string RetrievalType { get; set; }

		public string Location { get; set; }

		public string Country { get; set; }

		public string State { get; set; }

		public string City { get; set; }

		/// <summary>
		/// Coordinates are nullable doubles, so a measure may have no position.
		/// </summary>
		public double? Longitude { get; set; }

		public double? Latitude { get; set; }

		public string Platform { get; set; }

		public string Engine { get; set; }

		/// <summary>
		/// Deployed and Licensed are strings here, not bools.
		/// </summary>
		public string Deployed { get; set; }
		
		public string Licensed { get; set; }

		public int PlatformID { get; set; }

		public int EngineID { get; set; }

		public int MetricID { get; set; }

		public int MeasureID { get; set; }

		public IntervalType IntervalTypeID { get; set; }

		public RetrievalType RetrievalTypeID { get; set; }
	}
}
