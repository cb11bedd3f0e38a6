/*
 * Describes one measure placed in a report group: the measure it shows, its alias, hierarchy and
 * sub-report type, an optional limit, a link and styling, its display order, and nullable measure
 * IDs for drill-down and for each aggregated prefix. Every member except TemplateServerID carries
 * a short JSON key.
 */
using Newtonsoft.Json;

namespace Flow.Data.Models {
    public class ReportGroupMeasure {
        [JsonProperty ("id")]
        public int ReportGroupMeasureID { get; set; }

        [JsonProperty ("rgid")]
        public int ReportGroupID { get; set; }

        [JsonProperty ("mid")]
        public int MeasureID { get; set; }

        /// <summary>
        /// Several IDs here come in pairs of a plain ID and a Template ID; this one is nullable,
        /// while MeasureID is a plain int that reads as 0 when "mid" is absent.
        /// </summary>
        [JsonProperty ("tmid")]
        public int? TemplateMeasureID { get; set; }

        [JsonProperty ("eaid")]
        public int? EventAttributeID { get; set; }

        [JsonProperty ("a")]
        public string Alias { get; set; }

        [JsonProperty ("h")]
        public int Hierarchy { get; set; }

        [JsonProperty ("mlid")]
        public int? MeasureLimitID { get; set; }

        [JsonProperty ("tmlid")]
        public int? TemplateMeasureLimitID { get; set; }

        [JsonProperty ("srtid")]
        public int SubReportTypeID { get; set; }

        [JsonProperty ("lk")]
        public string Link { get; set; }

        /// <summary>
        /// Colors are free strings that this class never checks; an absent key leaves them null.
        /// </summary>
        [JsonProperty ("fc")]
        public string Forecolor { get; set; }

        [JsonProperty ("bc")]
        public string Backcolor { get; set; }

        [JsonProperty ("fb")]
        public bool FontBold { get; set; }

        [JsonProperty ("fi")]
        public bool FontItalic { get; set; }

        [JsonProperty ("do")]
        public int DisplayOrder { get; set; }

        [JsonProperty ("ddmid")]
        public int? DrillDownMeasureID { get; set; }

        [JsonProperty ("ddtmid")]
        public int? DrillDownTemplateMeasureID { get; set; }

        /// <summary>
        /// From here on, each prefix (HTD, STD, DTD, WTD, MTD, QTD, YTD) has a nullable measure ID
        /// and template measure ID, keyed by the lower-case prefix plus amid or atmid.
        /// </summary>
        [JsonProperty ("htdamid")]
        public int? HTDAggregatedMeasureID { get; set; }

        [JsonProperty ("htdatmid")]
        public int? HTDAggregatedTemplateMeasureID { get; set; }

        [JsonProperty ("stdamid")]
        public int? STDAggregatedMeasureID { get; set; }

        [JsonProperty ("stdatmid")]
        public int? STDAggregatedTemplateMeasureID { get; set; }

        [JsonProperty ("dtdamid")]
        public int? DTDAggregatedMeasureID { get; set; }

        [JsonProperty ("dtdatmid")]
        public int? DTDAggregatedTemplateMeasureID { get; set; }

        [JsonProperty ("wtdamid")]
        public int? WTDAggregatedMeasureID { get; set; }

        [JsonProperty ("wtdatmid")]
        public int? WTDAggregatedTemplateMeasureID { get; set; }

        [JsonProperty ("mtdamid")]
        public int? MTDAggregatedMeasureID { get; set; }

        [JsonProperty ("mtdatmid")]
        public int? MTDAggregatedTemplateMeasureID { get; set; }

        [JsonProperty ("qtdamid")]
        public int? QTDAggregatedMeasureID { get; set; }

        [JsonProperty ("qtdatmid")]
        public int? QTDAggregatedTemplateMeasureID { get; set; }

        [JsonProperty ("ytdamid")]
        public int? YTDAggregatedMeasureID { get; set; }

        [JsonProperty ("ytdatmid")]
        public int? YTDAggregatedTemplateMeasureID { get; set; }

        /// <summary>
        /// Without a JsonProperty attribute, this is serialized under its own property name by
        /// default.
        /// </summary>
        public int TemplateServerID { get; set; }
    }
}
