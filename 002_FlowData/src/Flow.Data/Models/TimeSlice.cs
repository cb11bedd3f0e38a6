/*
 * Carries one time slice as JSON. It reuses TimePeriod's keys id, s, e, fs, fe and tsid, and adds
 * tpid for a period ID and epid for event period IDs.
 */
using System;

namespace Flow.Data.Models
{
    public class TimeSlice
    {
        [Newtonsoft.Json.JsonProperty("id")]
        public long TimeSliceID { get; set; }

        [Newtonsoft.Json.JsonProperty("tpid")]
        public long TimePeriodID { get; set; }

        [Newtonsoft.Json.JsonProperty("s")]
        public DateTime PeriodStart { get; set; }

        [Newtonsoft.Json.JsonProperty("e")]
        public DateTime PeriodEnd { get; set; }

        [Newtonsoft.Json.JsonProperty("fs")]
        public string PeriodStartFormatted { get; set; }

        [Newtonsoft.Json.JsonProperty("fe")]
        public string PeriodEndFormatted { get; set; }

        [Newtonsoft.Json.JsonProperty("epid")]
        public long[] EventPeriodIDs { get; set; }

        /// <summary>
        /// Non-nullable, so a missing tsid deserializes as 0.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("tsid")]
        public int TimeSchemeID { get; set; }
    }
}
