/*
 * Flat read shape for one measure value in one event period. Each row holds measure and metric
 * text, the event scheme and period bounds, and the value, its quality, version and version type.
 * It also carries the IDs that link the value to its measure event period. Value is a nullable
 * double, so a row can exist without a number.
 */
using System;

namespace Flow.Data
{
	/// <summary>
	///     Table: vMeasureEventPeriodValue
	/// </summary>
	public class vMeasureEventPeriodValue
	{

		///region Properties

		public string Metric { get; set; }
		public string MeasureName { get; set; }
		public string MeasureDescription { get; set; }
		public string UOM { get; set; }
		public string Format { get; set; }
		public DateTime? PeriodStart { get; set; } // Nullable
		public DateTime? PeriodEnd { get; set; } // Nullable
		public double? Value { get; set; } // Nullable
		public int Quality { get; set; }
		/// <summary>
		/// Preferred and EventPeriodPreferred are separate flags; the second is named for the event
		/// period.
		/// </summary>
		public bool Preferred { get; set; }
		public string EventSchemeName { get; set; }
		public string EventSchemeDescription { get; set; }
		public int EventSchemeID { get; set; }
		public bool MeasureEventPeriodPending { get; set; }
		public bool EventPeriodPreferred { get; set; }
		public int? MetricFolderID { get; set; } // Nullable
		public int MetricID { get; set; }
		public int MeasureID { get; set; }
		public bool MeasureActive { get; set; }
		/// <summary>
		/// Retrieval and interval types are plain ints here, not the typed IDs used in vMeasure.
		/// </summary>
		public int MeasureRetrievalTypeID { get; set; }
		public int MeasureIntervalTypeID { get; set; }
		public bool MeasureLicensed { get; set; }
		public long EventPeriodID { get; set; }
		public int PeriodStartQuality { get; set; }
		public int? PeriodEndQuality { get; set; } // Nullable
		public DateTime? DateTime { get; set; } // Nullable
		public long MeasureEventPeriodID { get; set; }
		public long MeasureEventPeriodValueID { get; set; }
		/// <summary>
		/// Nullable, so a value row may have no username.
		/// </summary>
		public int? UsernameID { get; set; } // Nullable
		public int Version { get; set; }
		public VersionType VersionTypeID { get; set; }
		///endregion
	}
}
