/*
 * Holds a named template text for a Connection, together with its parameter rows and the measure
 * links that use it.
 */
using System.Collections.Generic;

namespace Flow.Data
{
    public class ConnectionTemplate
    {
        public ConnectionTemplate()
        {
            // Both collections start empty here, so a new template can take parameters and measure
            // links straight away.
            ConnectionTemplateParameters = new HashSet<ConnectionTemplateParameter>();
            MeasureConnectionTemplates = new HashSet<MeasureConnectionTemplate>();
        }

        public int ConnectionTemplateID { get; set; }
        public int ConnectionID { get; set; }
        public int TemplateTypeID { get; set; }
        public string Name { get; set; }
        public string Template { get; set; }
        public int DisplayOrder { get; set; }

        public Connection Connection { get; set; }
        public ICollection<ConnectionTemplateParameter> ConnectionTemplateParameters { get; set; }
        public ICollection<MeasureConnectionTemplate> MeasureConnectionTemplates { get; set; }
    }
}
