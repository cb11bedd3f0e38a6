/*
 * Describes one chart item detail with a required ChartItem and ChartItemType. It can optionally
 * link to a parent item, measure, measure limit, event attribute, metric, enumeration group,
 * enumeration group column, enumeration, enumeration ordinal and model attribute ordinal. Every
 * nullable key may stay null, leaving its navigation empty. Each navigation names its key and the
 * matching member on the other entity, which keeps the two references to ChartItem apart.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Flow.Data
{
    public class ChartItemDetail
    {
        [Key]
        public int ChartItemDetailID { get; set; }
        /// <summary>
        /// Required link whose navigation pairs with the single ChartItemDetailChartItem, which
        /// gives a one-to-one relationship with the item.
        /// </summary>
        public int ChartItemID { get; set; }
        public int ChartItemTypeID { get; set; }
        /// <summary>
        /// Second link to ChartItem. A value here adds this detail to that item's
        /// ChartItemDetailParents rather than making it the item's own detail.
        /// </summary>
        public int? ParentID { get; set; }
        public int? MeasureID { get; set; }
        public int? MeasureLimitID { get; set; }
        public int? EventAttributeID { get; set; }
        public int? MetricID { get; set; }
        /// <summary>
        /// Non-nullable, so a new detail holds 0 unless a value is set.
        /// </summary>
        public int DisplayOrder { get; set; }
        public int? EnumerationGroupID { get; set; }
        public int? EnumerationGroupColumnID { get; set; }
        public int? EnumerationID { get; set; }
        public int? EnumerationOrdinalID { get; set; }
        public int? ModelAttributeOrdinalID { get; set; }

        [ForeignKey("ChartItemID"), InverseProperty("ChartItemDetailChartItem")]
        public virtual ChartItem ChartItem { get; set; }

        [ForeignKey("ChartItemTypeID"), InverseProperty("ChartItemDetails")]
        public virtual ChartItemType ChartItemType { get; set; }

        [ForeignKey("EnumerationID"), InverseProperty("ChartItemDetails")]
        public virtual Enumeration Enumeration { get; set; }

        [ForeignKey("EnumerationGroupID"), InverseProperty("ChartItemDetails")]
        public virtual EnumerationGroup EnumerationGroup { get; set; }

        [ForeignKey("EnumerationGroupColumnID"), InverseProperty("ChartItemDetails")]
        public virtual EnumerationGroupColumn EnumerationGroupColumn { get; set; }

        [ForeignKey("EnumerationOrdinalID"), InverseProperty("ChartItemDetails")]
        public virtual EnumerationOrdinal EnumerationOrdinal { get; set; }

        [ForeignKey("EventAttributeID"), InverseProperty("ChartItemDetails")]
        public virtual EventAttribute EventAttribute { get; set; }

        [ForeignKey("MeasureID"), InverseProperty("ChartItemDetails")]
        public virtual Measure Measure { get; set; }

        [ForeignKey("MeasureLimitID"), InverseProperty("ChartItemDetails")]
        public virtual MeasureLimit MeasureLimit { get; set; }

        [ForeignKey("MetricID"), InverseProperty("ChartItemDetails")]
        public virtual Metric Metric { get; set; }

        [ForeignKey("ModelAttributeOrdinalID"), InverseProperty("ChartItemDetails")]
        public virtual ModelAttributeOrdinal ModelAttributeOrdinal { get; set; }

        [ForeignKey("ParentID"), InverseProperty("ChartItemDetailParents")]
        public virtual ChartItem Parent { get; set; }
    }
}
