using Newtonsoft.Json;

namespace Flow.Data.Models
{
	/// <summary>
	/// The enum properties IntervalTypeID, RetrievalTypeID and MeasureTypeID are not nullable. A
	/// payload without their keys leaves them at their 0 member; for "mtid" the summary lists that
	/// as None. Note which keys are taken before adding one: "p" is Projected, "pid" is ParentID,
	/// "tv" is TemplateVersion, "tid" is TemplateID and "v" is Version.
	/// </summary>
	public class Measure
    {
        /// <summary>
        /// Unique identifier 
        /// </summary>
        [JsonProperty("id")]
        public int MeasureID { get; set; }  = 0;

        /// <summary>
        /// Metric Folder identifier 
        /// </summary>
        [JsonProperty("mid")]
        public int? MetricID { get; set; }  = null;

        /// <summary>
        /// Entity Name of Measure 
        /// </summary>
        [JsonProperty("n")]
        public string Name { get; set; }  = null;

        /// <summary>
        /// Description of what this measure is representing, displayed on Flow.Metrics 
        /// </summary>
        [JsonProperty("d")]
        public string? Description { get; set; }  = null;

        /// <summary>
        /// Unit of measure for the measure values 
        /// </summary>
        [JsonProperty("uom")]
        public string? Uom { get; set; }  = null;

        /// <summary>
        /// C# number format for measure values, bse on the standard C# Number Formatio - 0.##### 
        /// </summary>
        [JsonProperty("f")]
        public string? Format { get; set; }  = null;

        /// <summary>
        /// Enumeration data type for IntervalType lookup 
        /// </summary>
        [JsonProperty("it")]
        public IntervalType IntervalTypeID { get; set; }

        /// <summary>
        /// Enumeration data for how the measure values are captured, (Manual by Operator, Machine or Asset sensor connection, Calculated derived from other measures, Aggregated) 
        /// </summary>
        [JsonProperty("rt")]
        public RetrievalType RetrievalTypeID { get; set; }

        /// <summary>
        /// Order in which the measure is displayed on Flow.Metrics 
        /// </summary>
        [JsonProperty("do")]
        public int DisplayOrder { get; set; }

        /// <summary>
        /// Measures known to be projected 
        /// </summary>
        [JsonProperty("p")]
        public int Projected { get; set; }  = 0;

        /// <summary>
        /// LabelALternative label to display for the measure in Flow.Metrics (i.e. Blind Line, Up Timect) 
        /// </summary>
        [JsonProperty("l")]
        public string? Label { get; set; }  = null;

        /// <summary>
        /// Derived Cost Measure Parent 
        /// </summary>
        [JsonProperty("pid")]
        public int? ParentID { get; set; }  = null;

        /// <summary>
        /// Study Template Version Number used to copy metric for quick update appends 
        /// </summary>
        [JsonProperty("tv")]
        public int? TemplateVersion { get; set; }  = null;

        /// <summary>
        /// Event Scheme Identifier 
        /// </summary>
        [JsonProperty("esid")]
        public int? EventSchemeID { get; set; }  = null;

        /// <summary>
        /// Version Number used for soft Row versioning 
        /// </summary>
        [JsonProperty("v")]
        public int Version { get; set; }

        /// <summary>
        /// Enumeration data: (0: None, 1: Configurable Study Measure, 2: Stored System Generated Study Measure, 3: Constant System Generated Attribute, 4: Analyst) 
        /// </summary>
        [JsonProperty("mtid")]
        public MeasureType MeasureTypeID { get; set; }

        /// <summary>
        /// Template ID 
        /// </summary>
        [JsonProperty("tid")]
        public int? TemplateID { get; set; }  = null;

        /// <summary>
        /// Timestamp of the last time the measure was updated 
        /// </summary>
        [JsonProperty("m")]
        public DateTime Modified { get; set; }

        /// <summary>
        /// Read-only, hierarchical name to the newly created measure in the format metricname > subfoldername > measurename 
        /// </summary>
        [JsonProperty("hn")]
        public string? HierarchicalName { get; set; }  = null;

        /// <summary>
        /// Null by default. A payload without "ts" leaves it null rather than an empty array, so
        /// readers must check for null before iterating.
        /// </summary>
        [JsonProperty("ts")]
        public MeasureTimeScheme[]? TimeSchemes { get; set; }  = null;

        /// <summary>
        /// Same null rule as TimeSchemes, under "es". This array is separate from the single
        /// EventSchemeID sent under "esid".
        /// </summary>
        [JsonProperty("es")]
        public MeasureEventScheme[]? EventSchemes { get; set; }  = null;
    }
}
