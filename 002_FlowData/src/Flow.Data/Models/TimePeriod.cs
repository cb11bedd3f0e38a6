/*
 * Carries one time period as JSON: its DateTime bounds with matching preformatted strings, an
 * interval type, optional calendar parts and the slices inside it. Newtonsoft.Json writes each
 * property under the short key in its attribute. Renaming a C# property keeps the wire format,
 * while changing a key does not.
 */
using System;
using System.Collections.Generic;

namespace Flow.Data.Models
{
    public class TimePeriod
    {
        [Newtonsoft.Json.JsonProperty("id")]
        public long TimePeriodID { get; set; }

        [Newtonsoft.Json.JsonProperty("it")]
        public IntervalType IntervalType { get; set; }
        
        [Newtonsoft.Json.JsonProperty("s")]
        public DateTime PeriodStart { get; set; }
        
        [Newtonsoft.Json.JsonProperty("e")]
		public DateTime PeriodEnd { get; set; }

		/// <summary>
		/// The formatted strings are set independently of PeriodStart and PeriodEnd, and nothing
		/// here keeps them in step.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("fs")]
		public string PeriodStartFormatted { get; set; }

		[Newtonsoft.Json.JsonProperty("fe")]
		public string PeriodEndFormatted { get; set; }

		/// <summary>
		/// Nullable here, while TimeSlice.TimeSchemeID is a plain int under the same tsid key.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("tsid")]
		public int? TimeSchemeId { get; set; }

        [Newtonsoft.Json.JsonProperty("i")]
		public int? Interval { get; set; }
        
        [Newtonsoft.Json.JsonProperty("h")]
		public int? Hour { get; set; }

		[Newtonsoft.Json.JsonProperty("shift")]
		public string Shift { get; set; }

		[Newtonsoft.Json.JsonProperty("dow")]
        public int? DayOfWeek { get; set; }
        
        [Newtonsoft.Json.JsonProperty("dom")]
        public int? DayOfMonth { get; set; }
        
        [Newtonsoft.Json.JsonProperty("doy")]
        public int? DayOfYear { get; set; }
        
        [Newtonsoft.Json.JsonProperty("w")]
        public int? Week { get; set; }
        
        [Newtonsoft.Json.JsonProperty("m")]
        public int? Month { get; set; }
        
        [Newtonsoft.Json.JsonProperty("q")]
        public int? Quarter { get; set; }
        
        [Newtonsoft.Json.JsonProperty("y")]
        public int? Year { get; set; }
        
        [Newtonsoft.Json.JsonProperty("slices")]
		public IEnumerable<TimeSlice> TimeSlices { get; set; }
    }
}
