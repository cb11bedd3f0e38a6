/*
 * Represents one event period with its start, optional end and their qualities, plus its scheme,
 * measure values, attributes and comments, and bases identity on EventPeriodID.
 */
using System;

namespace Flow.Plugin.Consumer;

public class EventPeriod
   {
		public long EventPeriodID { get; set; }
		public bool Preferred { get; set; }
		public DateTime PeriodStart { get; set; }
		public int PeriodStartQuality { get; set; }
		public DateTime PeriodStartDateTime { get; set; }
		public DateTime? PeriodEnd { get; set; }
		public int? PeriodEndQuality { get; set; }
		public DateTime? PeriodEndDateTime { get; set; }
		public int? UsernameID { get; set; }
		public DateTime ModifiedDateTime { get; set; }

		public EventScheme EventScheme { get; set; }
		public MeasureEventPeriodValue[] MeasureEventPeriodValues { get; set; }
		public EventAttributeValue[] EventAttributeValues { get; set; }
		public EventPeriodComment[] EventPeriodComments { get; set; }

		/// <summary>
		/// Equal when both are the same object or share EventPeriodID; null or another type is
		/// unequal, and the final base call only runs for differing IDs, where it returns false.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null || !(obj is EventPeriod))
				return false;

			if (ReferenceEquals(obj, this) || (obj as EventPeriod).EventPeriodID == EventPeriodID)
				return true;
			return base.Equals(obj);
		}

		/// <summary>
		/// Uses only EventPeriodID, so equal periods hash alike; for ID 5 it returns 391 + 5 = 396.
		/// </summary>
		public override int GetHashCode()
      {
			return 391 + EventPeriodID.GetHashCode();
		}
	}
