/*
 * Holds one named, labelled property whose Value is kept as a string beside a DataType string,
 * with a read-only flag and a DisplayOrder, each mapped to a short JSON key through Newtonsoft
 * attributes.
 */
using Newtonsoft.Json;

namespace Flow.Data.Models {
    public class Property {
        [JsonProperty ("id")]
        public int PropertyID { get; set; }

        [JsonProperty ("ptid")]
        public PropertyType PropertyTypeID { get; set; }

        [JsonProperty ("dt")]
        public string DataType { get; set; }

        [JsonProperty ("n")]
        public string Name { get; set; }

        [JsonProperty ("l")]
        public string Label { get; set; }

        [JsonProperty ("v")]
        public string Value { get; set; }

        [JsonProperty ("ro")]
        public bool Readonly { get; set; }

        [JsonProperty ("do")]
        public int DisplayOrder { get; set; }
    }
}
