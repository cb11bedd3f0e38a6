/*
 * One comment on a measure event period value, linked by its ID, with the author's name and ID and
 * a timestamp.
 */
using System;

namespace Flow.Plugin.Consumer
{
	public class MeasureEventPeriodValueComment
   {
		public long MeasureEventPeriodValueCommentId { get; set; }

		public long MeasureEventPeriodValueId { get; set; }

		public string Username { get; set; }

		public int UsernameID { get; set; }

		public DateTime DateTime { get; set; }

		public string Comment { get; set; }
	}
}
