/*
 * One comment on an event period, linked by EventPeriodId, with its author ID and timestamp.
 */
using System;

namespace Flow.Plugin.Consumer;

	public class EventPeriodComment
  {
		public long EventPeriodCommentId { get; set; }

		public long EventPeriodId { get; set; }

		public int UsernameId { get; set; }

		public DateTime DateTime { get; set; }

		public string Comment { get; set; }
	}
