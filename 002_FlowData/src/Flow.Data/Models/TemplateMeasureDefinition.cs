/*
 * Wraps an array of template measure model attributes and renders itself as JSON, returning an
 * empty string if serialization throws.
 */
using Newtonsoft.Json;
using System;

namespace Flow.Data.Models {
    public class TemplateMeasureDefinition {
        public TemplateMeasureDefinition () {
            // The array starts empty rather than null, so a fresh instance serializes
            // ModelAttributes as [].
            ModelAttributes = Array.Empty<TemplateMeasureModelAttribute> ();
        }

        public TemplateMeasureModelAttribute[] ModelAttributes { get; set; }

        public override string ToString () {
            try {
                return JsonConvert.SerializeObject (this);
            }
            catch {
                return "";
            }
        }
    }
}
