/*
 * Models a consumer type within a package and lists the consumers of that type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Flow.Data;

namespace Flow.Data
{
    #region ConsumerType
    
    public class ConsumerType
    {
        /// <summary>
        /// Reads the support level from the fourth '|'-separated field of Description, index 3,
        /// using a case-sensitive Enum.TryParse. A missing Description, a short split or an
        /// unparsable field falls back to Supported; for example, "x|y|z" has only three fields.
        /// </summary>
        private SupportType SupportType
        {
            get
            {
                var split = Description?.Split('|');
                
                if(split != null && split.Count() > 3)
                {
                    if(Enum.TryParse<SupportType>(split[3], out var supportType))
                    {
                        return supportType;
                    }
                }
                
                return SupportType.Supported;
            }
        }
        
        #region Properties
        
        public int ConsumerTypeID { get; set; }
        public string Name { get; set; }
        public string? Description { get; set; }
        public int PackageID { get; set; }
        public int DisplayOrder { get; set; }
        public string? Label { get; set; }
        public int? TemplateID { get; set; }
        public string? Locks { get; set; }

        #endregion
        #region References

        public virtual Package Package { get; set; }
        public virtual ICollection<Consumer> Consumers { get; set; } = new List<Consumer>();
        #endregion
    }
    #endregion
}
