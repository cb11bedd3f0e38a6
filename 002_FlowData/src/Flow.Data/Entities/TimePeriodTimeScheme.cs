/*
 * Describes one row linking a time period, by its long TimePeriodID, to a time scheme, by its int
 * TimeSchemeID. It can also hold calendar coordinates: interval, hour, shift, day of week, month
 * or year, week, month, quarter and year. Each coordinate is nullable, so a row sets only the ones
 * it uses.
 */
using System;

namespace Flow.Data
{
	/// <summary>
	///     Table: TimePeriodTimeScheme
	/// </summary>
	public class TimePeriodTimeScheme
	{

		///region Properties

		public long TimePeriodTimeSchemeID { get; set; }
		public int TimeSchemeID { get; set; }
		public long TimePeriodID { get; set; }
		public int? TimeSchemeInterval { get; set; } // Nullable
		public int? TimeSchemeHour { get; set; } // Nullable
		/// <summary>
		/// TimeSchemeShiftID is the key behind the TimeSchemeShift navigation property; when it is
		/// null, no shift applies to the row.
		/// </summary>
		public int? TimeSchemeShiftID { get; set; } // Nullable
		public int? TimeSchemeDayOfWeek { get; set; } // Nullable
		public int? TimeSchemeDayOfMonth { get; set; } // Nullable
		public int? TimeSchemeDayOfYear { get; set; } // Nullable
		public int? TimeSchemeWeek { get; set; } // Nullable
		public int? TimeSchemeMonth { get; set; } // Nullable
		public int? TimeSchemeQuarter { get; set; } // Nullable
		public int? TimeSchemeYear { get; set; } // Nullable

		public virtual TimePeriod TimePeriod { get; set; }
		public virtual TimeScheme TimeScheme { get; set; }
		public virtual Shift TimeSchemeShift { get; set; }
		///endregion
	}
}
