/*
 * Assigns a measure to a consumer, optionally under a time scheme, event scheme or integration
 * engine, with an active flag, several tracking timestamps and owned property rows.
 */
namespace Flow.Data
{
    public class MeasureConsumer
    {
        public int MeasureConsumerID { get; set; }
        public int MeasureID { get; set; }
        public int ConsumerID { get; set; }
        public int? TimeSchemeID { get; set; }
        public int? EventSchemeID { get; set; }
        public int? IntegrationEngineID { get; set; }
        public bool Active { get; set; }
        /// <summary>
        /// DateTime, CommentDateTime, ExceptionDateTime and EventAttributeDateTime are non-nullable
        /// and hold DateTime.MinValue on a new instance until set.
        /// </summary>
        public DateTime DateTime { get; set; }
        public DateTime CommentDateTime { get; set; }
        public DateTime ExceptionDateTime { get; set; }
        /// <summary>
        /// Backfill, PeriodStart and MeasureLimitLastUpdate are nullable, so they may be absent.
        /// </summary>
        public DateTime? Backfill { get; set; }
        public DateTime? PeriodStart { get; set; }
        public int? TemplateID { get; set; }
        public string? Locks { get; set; }
        public DateTime? MeasureLimitLastUpdate { get; set; }
        public DateTime EventAttributeDateTime { get; set; }

        public virtual Consumer Consumer { get; set; } = null!;
        public virtual EventScheme? EventScheme { get; set; }
        public virtual IntegrationEngine? IntegrationEngine { get; set; }
        public virtual Measure Measure { get; set; } = null!;
        public virtual TimeScheme? TimeScheme { get; set; }
        public virtual ICollection<MeasureConsumerProperty> MeasureConsumerProperties { get; set; } = new List<MeasureConsumerProperty>();
    }
}
