/*
 * Flat record of one measure value with its time period, version, event attribute, event scheme
 * and comment fields; every property has a public setter and the class has an implicit
 * parameterless constructor, which the name-based mapping in DataTableExtensions.Translate needs.
 */
using System;

namespace Flow.Data;

public class vMeasureValue_Deprecated
{
	public string Metric { get; set; }

	public string Measure { get; set; }

	public string UOM { get; set; }

	public string Description { get; set; }

	public string Format { get; set; }

	/// <summary>
	/// When filled by Translate, enum properties accept either a member name string or an integral
	/// number from the column.
	/// </summary>
	public MeasureType MeasureTypeID { get; set; }

	public IntervalType IntervalTypeID { get; set; }

	public RetrievalType RetrievalTypeID { get; set; }

	public long MeasureTimePeriodID { get; set; }

	/// <summary>
	/// Non-nullable bools filled by Translate go through Convert.ToBoolean, so numeric 0/1 columns
	/// work.
	/// </summary>
	public bool Pending { get; set; }

	public long TimePeriodID { get; set; }

	public DateTime? PeriodStart { get; set; }

	public DateTime? PeriodEnd { get; set; }

	public DateTime? DateTime { get; set; }

	/// <summary>
	/// Stays null when the source cell is DBNull.
	/// </summary>
	public double? Value { get; set; }

	public int Quality { get; set; }

	public int Version { get; set; }

	public VersionType VersionTypeID { get; set; }

	public bool Preferred { get; set; }

	public long Duration { get; set; }

	public int MeasureID { get; set; }

	public int? MetricID { get; set; }

	public string AttributeValue { get; set; }

	public string EventAttribute { get; set; }

	public string EventAttributeDescription { get; set; }

	public int? EventAttributeDisplayOrder { get; set; }

	public string EventScheme { get; set; }

	public string EventSchemeDescription { get; set; }

	public int? EventSchemeDisplayOrder { get; set; }

	public int? EventAttributeID { get; set; }

	public int? MeasureValueCommentUsernameID { get; set; }

	public DateTime? MeasureValueCommentDateTime { get; set; }

	public string Comment { get; set; }

	public int? MeasureValueCommentTypeID { get; set; }

	public string MeasureValueCommentUsername { get; set; }

	public long? AttributeValueID { get; set; }

	public long MeasureValueID { get; set; }
}
