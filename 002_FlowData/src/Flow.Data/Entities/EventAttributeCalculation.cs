/*
 * Stores calculation text for an EventAttribute, stamped with a DateTime and a Status. It also
 * lists the other event attributes the calculation depends on.
 */
using System;
using System.Collections.Generic;

namespace Flow.Data
{
    public class EventAttributeCalculation
    {
        public int EventAttributeCalculationID { get; set; }
        public int EventAttributeID { get; set; }
        public DateTime DateTime { get; set; }
        public string? Calculation { get; set; }
        public int Status { get; set; }
        public int? TemplateID { get; set; }
        public string? Locks { get; set; }

        public virtual EventAttribute EventAttribute { get; set; } = default!;
        /// <summary>
        /// Each entry names a dependant EventAttribute, together with an offset type and an offset
        /// amount.
        /// </summary>
        public virtual ICollection<EventAttributeCalculationDependancy> EventAttributeCalculationDependancies { get; set; } = new List<EventAttributeCalculationDependancy>();
    }
}
