/*
 * A named place with country, state, city and optional coordinates, referenced by metric folders.
 */
namespace Flow.Data
{
    using System;
    using System.Collections.Generic;
    
    public partial class Location
    {
        public int LocationID { get; set; }
        public string Name { get; set; }
        public string Country { get; set; }
        public string State { get; set; }
        public string City { get; set; }
        /// <summary>
        /// Nullable doubles, so a location may have no coordinates.
        /// </summary>
        public Nullable<double> Longitude { get; set; }
        public Nullable<double> Latitude { get; set; }
        public string Label { get; set; }

        public virtual ICollection<MetricFolder> MetricFolders { get; set; } = new List<MetricFolder>();
    }
}
