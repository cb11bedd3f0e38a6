/*
 * Describes one chart component detail, tying a ChartComponent to a ChartComponentType. Through
 * nullable keys it can also link to a parent component, time scheme, measure, event scheme, event
 * attribute, model attribute, metric, chart or dashboard. Each navigation names its foreign key
 * and the matching member on the related entity, so both ends of every relationship stay paired.
 * Any nullable key may stay null, which leaves its navigation empty.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Flow.Data
{
    public class ChartComponentDetail
    {
        [Key]
        public int ChartComponentDetailID { get; set; }
        /// <summary>
        /// Required key. The only other reference to ChartComponent is ParentID, and the two are
        /// told apart by the InverseProperty names on their navigations.
        /// </summary>
        public int ChartComponentID { get; set; }
        public int ChartComponentTypeID { get; set; }
        /// <summary>
        /// Nullable, so a detail with no parent leaves Parent null and appears in no component's
        /// ChartComponentDetailParents.
        /// </summary>
        public int? ParentID { get; set; }
        public int? TimeSchemeID { get; set; }
        public int? MeasureID { get; set; }
        public int? EventSchemeID { get; set; }
        public int? EventAttributeID { get; set; }
        public int? ModelAttributeID { get; set; }
        public int? MetricID { get; set; }
        public int DisplayOrder { get; set; }
        public int? ChartID { get; set; }
        public int? DashboardID { get; set; }

        [ForeignKey("ChartID"), InverseProperty("ChartComponentDetails")]
        public virtual Chart Chart { get; set; }

        /// <summary>
        /// Pairs with the single-valued ChartComponentDetailChartComponent, which makes this side
        /// one-to-one, unlike the Parent link further down, which feeds a collection.
        /// </summary>
        [ForeignKey("ChartComponentID"), InverseProperty("ChartComponentDetailChartComponent")]
        public virtual ChartComponent ChartComponent { get; set; }

        [ForeignKey("ChartComponentTypeID"), InverseProperty("ChartComponentDetails")]
        public virtual ChartComponentType ChartComponentType { get; set; }

        [ForeignKey("DashboardID"), InverseProperty("ChartComponentDetails")]
        public virtual Dashboard Dashboard { get; set; }

        [ForeignKey("EventAttributeID"), InverseProperty("ChartComponentDetails")]
        public virtual EventAttribute EventAttribute { get; set; }

        [ForeignKey("EventSchemeID"), InverseProperty("ChartComponentDetails")]
        public virtual EventScheme EventScheme { get; set; }

        [ForeignKey("MeasureID"), InverseProperty("ChartComponentDetails")]
        public virtual Measure Measure { get; set; }

        [ForeignKey("MetricID"), InverseProperty("ChartComponentDetails")]
        public virtual Metric Metric { get; set; }

        [ForeignKey("ModelAttributeID"), InverseProperty("ChartComponentDetails")]
        public virtual ModelAttribute ModelAttribute { get; set; }

        [ForeignKey("ParentID"), InverseProperty("ChartComponentDetailParents")]
        public virtual ChartComponent Parent { get; set; }

        [ForeignKey("TimeSchemeID"), InverseProperty("ChartComponentDetails")]
        public virtual TimeScheme TimeScheme { get; set; }
    }
}
