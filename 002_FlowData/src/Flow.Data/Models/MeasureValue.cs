using Newtonsoft.Json;
using System.ComponentModel;

namespace Flow.Data.Models
{
	/// <summary>
	/// Most identifiers are nullable, so a payload may omit them and they stay null. The
	/// DefaultValue attributes on Version, VersionType and Preferred do not set those properties,
	/// which stay null until assigned. They only affect Newtonsoft serialization when
	/// DefaultValueHandling is configured.
	/// </summary>
	public class MeasureValue
    {
        /// <summary>
        /// Identifier of the Measure value. 
        /// </summary>
        [JsonProperty("id")]
        public long? MeasureValueID { get; set; }  = null;

        /// <summary>
        /// Measure identifier. 
        /// </summary>
        [JsonProperty("mid")]
        public int? MeasureID { get; set; }  = null;

        /// <summary>
        /// Identifier of the period to which the measure value was collected 
        /// </summary>
        [JsonProperty("pid")]
        public long? PeriodID { get; set; }

        /// <summary>
        /// Identifier of the sub-set of data this measure value was captured within 
        /// </summary>
        [JsonProperty("sid")]
        public long? TimeSliceID { get; set; }

        /// <summary>
        /// Has no JsonProperty attribute, so it is written and read under the key "Pending". It is
        /// false when absent.
        /// </summary>
        public bool Pending { get; set; }

        /// <summary>
        /// Identifier of the numeric value that this measure value represents (not null when TDT.NumericEval = false) 
        /// </summary>
        [JsonProperty("avid")]
        public long? AttributeValueID { get; set; }  = null;

        /// <summary>
        /// Date-time at which the measure value was collected to with precision to the second 
        /// </summary>
        [JsonProperty("t")]
        public DateTime? DateTime { get; set; }

        /// <summary>
        /// Value of the measure value 
        /// </summary>
        [JsonProperty("v")]
        public double? Value { get; set; }

        /// <summary>
        /// Value of the measure formatted 
        /// </summary>
        [JsonProperty("fv")]
        public string FormattedValue { get; set; }  = null;

        /// <summary>
        /// Nullable, under "q". Nothing in this class limits its range.
        /// </summary>
        [JsonProperty("q")]
        public int? Quality { get; set; }

        /// <summary>
        /// Duration value of the value if Data Type is Duration (Ticks Value) 
        /// </summary>
        [JsonProperty("d")]
        public long? Duration { get; set; }

        /// <summary>
        /// Version Number used for soft Row versioning 
        /// </summary>
        [JsonProperty("ver")]
        [DefaultValue(1)]
        public int? Version { get; set; }

        /// <summary>
        /// Identifier of the version type of this row. For reference only since user assigned value is ignored when used for posting new records. 
        /// </summary>
        [JsonProperty("vt")]
        [DefaultValue(Flow.Data.VersionType.Original)]
        public VersionType?  VersionType { get; set; }

        /// <summary>
        /// Advises whether this measure value row is preferred over other versions with the same TDT. There can only ever be one preferred version per TDT at any time. This field gets updated whenever new version of a measure value is added to data store. 
        /// </summary>
        [JsonProperty("p")]
        [DefaultValue(true)]
        public bool? Preferred { get; set; }

        /// <summary>
        /// Identifier advising which user entered the measure value 
        /// </summary>
        [JsonProperty("uid")]
        public int? UsernameID { get; set; }  = null;

        /// <summary>
        /// Null when "c" is absent from the payload, not an empty array.
        /// </summary>
        [JsonProperty("c")]
        public MeasureValueComment[]? MeasureValueComments { get; set; }  = null;

        /// <summary>
        /// Null when "ex" is absent from the payload.
        /// </summary>
        [JsonProperty("ex")]
        public MeasureValueException[]? MeasureValueExceptions { get; set; }  = null;

        /// <summary>
        /// Nests MeasureValue inside itself. Each child can carry its own TimeSliceValues, so
        /// serialization depth follows the nesting.
        /// </summary>
        [JsonProperty("tsv")]
        public MeasureValue[]? TimeSliceValues { get; set; }  = null;
    }
}
