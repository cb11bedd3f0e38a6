/*
 * Represents one slice of a time period, running from PeriodStart to PeriodEnd and tied to an
 * event scheme set. Child collections link it to measure slices, event periods, and predecessor
 * and successor slices.
 */
using System;
using System.Collections.Generic;

namespace Flow.Data
{
	public class TimeSlice
	{
		/// <summary>
		/// Starts every collection empty rather than null, so a new slice can be enumerated or
		/// added to without a null check.
		/// </summary>
		public TimeSlice() 
		{
			TimeSliceEventPeriods = new List<TimeSliceEventPeriod>();
			Predecessors = new List<TimeSlicePredecessor>();
			Successors = new List<TimeSlicePredecessor>();
			MeasureTimeSlices = new List<MeasureTimeSlice>();
		}

		public long TimeSliceID { get; set; }
		
		public long TimePeriodID { get; set; }

		public int EventSchemeSetID { get; set; }
		
		public DateTime PeriodStart { get; set; }
		
		public DateTime PeriodEnd { get; set; }
		
		public bool Preferred { get; set; }

		public virtual EventSchemeSet EventSchemeSet {get; set;}

		public virtual TimePeriod TimePeriod { get; set; }
		
		public virtual ICollection<MeasureTimeSlice> MeasureTimeSlices { get; set; }
		
		public virtual ICollection<TimeSliceEventPeriod> TimeSliceEventPeriods { get; set; }

		public virtual ICollection<TimeSlicePredecessor> Successors { get; set; }

		public virtual ICollection<TimeSlicePredecessor> Predecessors { get; set; }

		public DateTime DateTime { get; set; }
	}
}
