/*
 * Flat read shape pairing an event attribute value with its event period and event scheme. It
 * declares the same members, with the same types, as vEventPeriodAttributeValue. The scheme
 * settings, the period bounds and qualities, and the attribute's name and ordering sit in one row
 * with the value, its quality and its version fields. There are no navigation properties.
 */
using System;

namespace Flow.Data
{
	public class vEventPeriodAttributeValue_Deprecated
	{
		public string EventSchemeName { get; set; }

		public string EventSchemeDescription { get; set; }

		public DateTime? PeriodStart { get; set; }

		public DateTime? PeriodEnd { get; set; }

		/// <summary>
		/// EventPeriodPreferred and Preferred are separate columns; the first is named for the
		/// event period.
		/// </summary>
		public bool EventPeriodPreferred { get; set; }

		public string EventAttributeName { get; set; }

		public string EventAttributeDescription { get; set; }

		/// <summary>
		/// The value is kept as a string, whatever the attribute holds.
		/// </summary>
		public string Value { get; set; }

		public int Quality { get; set; }

		public bool Preferred { get; set; }

		public DateTime? EventSchemeDateTime { get; set; }

		public bool EventSchemeActive { get; set; }
		
		public int EventSchemeArchiveAge { get; set; }

		public int EventSchemeDisplayOrder { get; set; }

		public int EventSchemeID { get; set; }
		
		public int EventSchemeIndexInitial { get; set; }
		
		public int EventSchemeIndexIntervalTypeID { get; set; }
		
		public int? EventSchemeIndexTimeSchemeID { get; set; }

		public bool EventSchemeLicensed { get; set; }
		
		public int? EventSchemeMetricFolderID { get; set; }

		public int EventSchemePurgeAge { get; set; }
		
		public int EventSchemeRefreshOffset { get; set; }
		
		public long EventPeriodID { get; set; }
		
		public int PeriodStartQuality { get; set; }
		
		/// <summary>
		/// Nullable along with PeriodEnd, so a row may lack an end and its quality.
		/// </summary>
		public int? PeriodEndQuality { get; set; }
			
		public DateTime? EventAttributeDateTime { get; set; }
		
		public int EventAttributeDisplayOrder { get; set; }
		
		public int EventAttributeID { get; set; }
		
		public int EventAttributeRefreshOffset { get; set; }
		
		public int EventAttributeRetrievalTypeID { get; set; }

		public long AttributeValueID { get; set; }

		public DateTime? EventAttributeValueDateTime { get; set; }
		
		public long EventAttributeValueID { get; set; }
		
		/// <summary>
		/// May be null when no username is recorded for the value.
		/// </summary>
		public int? EventAttributeValueUsernameID { get; set; }
		
		public int EventAttributeValueVersion { get; set; }
		
		public int EventAttributeValueVersionTypeID { get; set; }
	}
}
