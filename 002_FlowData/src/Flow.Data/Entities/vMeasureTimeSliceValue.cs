/*
 * Wide flat row for one measure value on a time slice. It carries the value's quality and version
 * fields, and the measure and metric descriptions. It also holds the slice and its time period,
 * plus the event period linked through TimeSliceEventPeriodID. It then adds the event attribute
 * value, the attribute and scheme, and an enumeration ordinal. There are no navigation properties,
 * so each instance is self-contained.
 */
using System;

namespace Flow.Data
{
	public class vMeasureTimeSliceValue
	{
		public long MeasureTimeSliceValueID { get; set; }
		public DateTime? DateTime { get; set; }
		public double? Value { get; set; }
		public int Quality { get; set; }
		public int Version { get; set; }
		public VersionType VersionTypeID { get; set; }
		/// <summary>
		/// Three preferred flags appear: Preferred for the value, then TimeSlicePreferred and
		/// EventPeriodPreferred for the slice and the event period.
		/// </summary>
		public bool Preferred { get; set; }
		public int? UsernameID { get; set; }
		public int MeasureID { get; set; }
		public string Measure { get; set; }
		public string UOM { get; set; }
		public string Description { get; set; }
		public string Format { get; set; }
		/// <summary>
		/// Measure, interval and retrieval types are typed, while EventPeriodVersionTypeID below is
		/// a plain int.
		/// </summary>
		public MeasureType MeasureTypeID { get; set; }
		public IntervalType IntervalTypeID { get; set; }
		public RetrievalType RetrievalTypeID { get; set; }
		public int MetricID { get; set; }
		public string Metric { get; set; }
		public long MeasureTimeSliceID { get; set; }
		public long TimeSliceID { get; set; }
		public long TimePeriodID { get; set; }
		public DateTime? PeriodStart { get; set; }
		public DateTime? PeriodEnd { get; set; }
		public bool TimeSlicePreferred { get; set; }
		public long TimeSliceEventPeriodID { get; set; }
		public long EventPeriodID { get; set; }
		public DateTime? EventPeriodStart { get; set; }
		public int EventPeriodStartQuality { get; set; }
		public DateTime? EventPeriodEnd { get; set; }
		public int? EventPeriodEndQuality { get; set; }
		public int EventPeriodVersion { get; set; }
		public int EventPeriodVersionTypeID { get; set; }
		public bool EventPeriodPreferred { get; set; }
		/// <summary>
		/// The attribute group from here on is mostly nullable, so a row can carry slice and
		/// measure data with no attribute value.
		/// </summary>
		public long? EventAttributeValueID { get; set; }
		public int? EventAttributeValueQualtity { get; set; }
		public int? EventAttributeValueVersion { get; set; }
		public int? EventAttributeValueVersionTypeID { get; set; }
		public bool EventAttributeValuePreffered { get; set; }
		public long? AttributeValueID { get; set; }
		public string AttributeValue { get; set; }
		public int? EventAttributeID { get; set; }
		public string EventAttributeName { get; set; }
		public string EventAttributeDescription { get; set; }
		public int? EventAttributeRetrievalTypeID { get; set; }
		public int? EventAttributeDisplayOrder { get; set; }
		public string Name { get; set; }
		public int? EventSchemeID { get; set; }
		public string EventScheme { get; set; }
		public string EventSchemeDescription { get; set; }
		public int? EventSchemeDisplayOrder { get; set; }
		/// <summary>
		/// Ordinal fields are nullable, so a row may have no ordinal, value or display order.
		/// </summary>
		public int? EnumerationOrdinalID { get; set; }
		public int? EventAttributeOrdinal { get; set; }
		public string EventAttributeOrdinalValue { get; set; }
		public int? EventAttributeOrdinalDisplayOrder { get; set; }
	}
}
