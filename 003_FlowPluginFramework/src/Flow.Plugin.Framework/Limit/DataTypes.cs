/*
 * Plain serializable shapes for limit calculation: a configuration that picks an input source by
 * type and ID or gives a value, the input source with its timed values, and the computed limit
 * values with a quality and an optional LimitException.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Flow.Plugin.Limit
{
    /// <summary>
    /// The TypeConverter attribute makes designers and property grids convert this type through
    /// InputSourceConfigurationTypeConverter.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(InputSourceConfigurationTypeConverter))]
    public class InputSourceConfiguration
    {
        [XmlAttribute]
        public InputSourceType InputSourceType { get; set; }

        [XmlAttribute]
        public Nullable<int> InputSourceID { get; set; }

        [XmlAttribute]
        public Nullable<double> Value { get; set; }
    }

    [Serializable]
    public class InputSource
    {
        public InputSourceType InputSourceType { get; set; }
        public int InputSourceID { get; set; }
        public string Name { get; set; }
        public IEnumerable<InputValue> Values { get; set; }
    }

    [Serializable]
    public class InputValue
    {
        public DateTime PeriodStart { get; set; }
        public DateTime PeriodEnd { get; set; }
        /// <summary>
        /// Nullable, so a period can carry no reading while still reporting its Quality.
        /// </summary>
        public Nullable<double> Value { get; set; }
        public int Quality { get; set; }
    }

    [Serializable]
    public class LimitValue
    {
        public DateTime PeriodStart { get; set; }
        public DateTime PeriodEnd { get; set; }
        public Nullable<double> Value { get; set; }
        public int Quality { get; set; }
        /// <summary>
        /// Set per value, so each period of a limit series can hold its own exception or none.
        /// </summary>
        public LimitException LimitException { get; set; }

    }
}
