/*
 * Entity for a measure, one node in a tree of measures attached to a metric or an event scheme.
 * Parent and InverseParent form the tree, and the two name methods read it: HierarchicalName walks
 * the Parent chain up to the root to build a dotted path, while ToString uses only the measure's
 * own name and unit. The remaining navigations are relationship ends, and each collection starts
 * as an empty list.
 */
using System;
using System.Collections.Generic;

namespace Flow.Data
{
    public class Measure
    {

        /// <summary>
        /// Recursively travels up the parent tree to create a pseudo qualified 'full' name in the format Metric.Parent.Child.Measure, if IncludeUOM is specified the result is appended with the measure UOM
        /// </summary>
        /// <param name="IncludeUOM">Boolean flag, if set to True the measure UOM will be appended to the end of the hierarchical name</param>
        /// <returns>Qualified name in the format Metric.Parent.Child.Measure, with optionally the measure UOM appended</returns>
        public string HierarchicalName(bool IncludeUOM = false)
        {
            // Declared and assigned in two steps so the lambda can call itself; null! only
            // silences the nullable warning until the real delegate is assigned on the next
            // statement.
            Func<Measure, string> hierarchicalName = null!;

            hierarchicalName = (Measure measure) =>
            {
                // Recurses through Parent before appending its own name, so names come out root
                // first: a root Flow whose child is Rate yields Flow.Rate. The chain ends at the
                // first measure whose Parent is null, including a parent that has not been loaded,
                // and the chain must not loop back on itself.
                return measure.Parent != null ? $"{hierarchicalName(measure.Parent)}.{measure.Name}" : $"{measure.Name}";
            };

            // Prefixes the metric name, or the event scheme name when Metric is null; with neither
            // set the prefix is empty and the result starts with a dot. Example: metric Pump1,
            // path Flow.Rate, UOM m3/h and IncludeUOM true give Pump1.Flow.Rate (m3/h); a blank or
            // whitespace UOM adds nothing.
            return $"{Metric?.Name ?? EventScheme?.Name}.{hierarchicalName(this)}{(IncludeUOM && !string.IsNullOrWhiteSpace(UOM) ? " (" + UOM + ")" : "")}";
        }

        /// <summary>
        /// Creates a string based representation of this measure in the format Measure (UOM), or just Measure if the measure UOM is not set
        /// </summary>
        /// <returns>String name in the format Measure (UOM), or just measure if the measure UOM is not set</returns>
        public override string ToString()
        {
            // A null Name concatenates as empty, so a measure with no name and UOM kg renders as a
            // space followed by (kg).
            return Name + (!string.IsNullOrWhiteSpace(UOM) ? " (" + UOM + ")" : "");
        }

        public int MeasureID { get; set; }

        public int? MetricID { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string UOM { get; set; }

        public string Format { get; set; }

        /// <summary>
        /// Enum-typed despite the ID suffix; EF Core by default stores it as the enum's underlying
        /// numeric value, and the same holds for RetrievalTypeID and MeasureTypeID.
        /// </summary>
        public IntervalType IntervalTypeID { get; set; }

        public RetrievalType RetrievalTypeID { get; set; }

        public int DisplayOrder { get; set; }

        public bool Active { get; set; }

        public bool Licensed { get; set; }

        public int Projected { get; set; }

        public string Label { get; set; }

        public int? ParentID { get; set; }

        public int? TemplateVersion { get; set; }

        public int? EventSchemeID { get; set; }

        public int Version { get; set; }

        public MeasureType MeasureTypeID { get; set; }

        public int? TemplateID { get; set; }

        public DateTime? Released { get; set; }

        public DateTime Modified { get; set; }

        public int? TemplateServerID { get; set; }

        public int? TemplateServerTemplateID { get; set; }

        public string Locks { get; set; }

        public DateTime Commissioned { get; set; }

        public DateTime Freeze { get; set; }

        public virtual EventScheme EventScheme { get; set; }

        /// <summary>
        /// One-to-one inverse of MeasureAggregation.Measure, so at most one aggregation row
        /// describes this measure; MeasureAggregationAggregatedMeasures instead lists aggregation
        /// rows that name this measure as AggregatedMeasure.
        /// </summary>
        public virtual MeasureAggregation MeasureAggregationMeasure { get; set; }

        /// <summary>
        /// Same pattern as the aggregation pair: this measure's own MeasureManual row, while
        /// MeasureManualSetToMeasures holds rows whose SetToMeasureID points here.
        /// </summary>
        public virtual MeasureManual MeasureManualMeasure { get; set; }

        public virtual Metric Metric { get; set; }

        /// <summary>
        /// Parent in the measure tree; null at the root, which is where HierarchicalName stops
        /// climbing.
        /// </summary>
        public virtual Measure Parent { get; set; }

        public virtual Measure Template { get; set; }

        public virtual TemplateServer TemplateServer { get; set; }

        public virtual ICollection<ChartComponentDetail> ChartComponentDetails { get; set; } = new List<ChartComponentDetail>();

        public virtual ICollection<ChartItemDetail> ChartItemDetails { get; set; } = new List<ChartItemDetail>();

        public virtual ICollection<EnumerationConnection> DependantEnumerationConnections { get; set; } = new List<EnumerationConnection>();

        public virtual ICollection<EnumerationGroupConnection> DependantEnumerationGroupConnections { get; set; } = new List<EnumerationGroupConnection>();

        public virtual ICollection<EventAttributeSegmentConnection> DependantEventAttributeSegmentConnections { get; set; } = new List<EventAttributeSegmentConnection>();

        public virtual ICollection<EventTriggerConnection> DependantEventTriggerConnections { get; set; } = new List<EventTriggerConnection>();

        public virtual ICollection<Measure> InverseParent { get; set; } = new List<Measure>();

        public virtual ICollection<Measure> InverseTemplate { get; set; } = new List<Measure>();

        public virtual ICollection<LogMeasure> LogMeasures { get; set; } = new List<LogMeasure>();

        public virtual ICollection<MeasureAggregation> MeasureAggregationAggregatedMeasures { get; set; } = new List<MeasureAggregation>();

        public virtual ICollection<MeasureCalculationDependancy> MeasureCalculationDependancies { get; set; } = new List<MeasureCalculationDependancy>();

        public virtual ICollection<MeasureCalculation> MeasureCalculations { get; set; } = new List<MeasureCalculation>();

        /// <summary>
        /// Inverse of MeasureConnection.Measure; DependantMeasureConnections below is the inverse
        /// of MeasureConnection.Tag in the context configuration.
        /// </summary>
        public virtual ICollection<MeasureConnection> MeasureConnections { get; set; } = new List<MeasureConnection>();

        public virtual ICollection<MeasureConnection> DependantMeasureConnections { get; set; } = new List<MeasureConnection>();

        public virtual ICollection<MeasureConsumer> MeasureConsumers { get; set; } = new List<MeasureConsumer>();

        public virtual ICollection<MeasureEventPeriod> MeasureEventPeriods { get; set; } = new List<MeasureEventPeriod>();

        public virtual ICollection<MeasureEventScheme> MeasureEventSchemes { get; set; } = new List<MeasureEventScheme>();

        public virtual ICollection<MeasureGroup> MeasureGroups { get; set; } = new List<MeasureGroup>();

        public virtual ICollection<MeasureLimit> MeasureLimits { get; set; } = new List<MeasureLimit>();

        public virtual ICollection<MeasureManual> MeasureManualSetToMeasures { get; set; } = new List<MeasureManual>();

        public virtual ICollection<MeasureModelAttribute> MeasureModelAttributes { get; set; } = new List<MeasureModelAttribute>();

        public virtual ICollection<MeasureProperty> MeasureProperties { get; set; } = new List<MeasureProperty>();

        public virtual ICollection<MeasureTimePeriod> MeasureTimePeriods { get; set; } = new List<MeasureTimePeriod>();

        public virtual ICollection<MeasureTimeScheme> MeasureTimeSchemes { get; set; } = new List<MeasureTimeScheme>();

        public virtual ICollection<MeasureTimeSlice> MeasureTimeSlices { get; set; } = new List<MeasureTimeSlice>();

        public virtual ICollection<MessageSegment> MessageSegments { get; set; } = new List<MessageSegment>();

        public virtual ICollection<TagTransformMeasure> TagTransformMeasures { get; set; } = new List<TagTransformMeasure>();

        public virtual ICollection<TagTransform> TagTransforms { get; set; } = new List<TagTransform>();
    }
}
