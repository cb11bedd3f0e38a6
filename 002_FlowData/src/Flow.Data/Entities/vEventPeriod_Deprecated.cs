/*
 * Flat read shape for one event period joined with its event scheme. It has the same members, in
 * the same order and with the same types, as vEventPeriod. It has no navigation properties.
 */
using System;

namespace Flow.Data
{
	public class vEventPeriod_Deprecated
	{
		public string EventSchemeName { get; set; }
		public string EventSchemeDescription { get; set; }
		public DateTime? PeriodStart { get; set; } // Nullable
		/// <summary>
		/// PeriodEnd and PeriodEndQuality are nullable, so a row may lack an end.
		/// </summary>
		public DateTime? PeriodEnd { get; set; } // Nullable
		public bool Preferred { get; set; }
		public DateTime? EventSchemeDateTime { get; set; } // Nullable
		public bool EventSchemeActive { get; set; }
		public int EventSchemeArchiveAge { get; set; }
		public int EventSchemeDisplayOrder { get; set; }
		public int EventSchemeID { get; set; }
		public int EventSchemeIndexInitial { get; set; }
		public int EventSchemeIndexIntervalTypeID { get; set; }
		public int? EventSchemeIndexTimeSchemeID { get; set; } // Nullable
		public bool EventSchemeLicensed { get; set; }
		public int? EventSchemeMetricFolderID { get; set; } // Nullable
		public int EventSchemePurgeAge { get; set; }
		public int EventSchemeRefreshOffset { get; set; }
		public int PeriodStartQuality { get; set; }
		public int? PeriodEndQuality { get; set; } // Nullable
		public long EventPeriodID { get; set; }
	}
}
