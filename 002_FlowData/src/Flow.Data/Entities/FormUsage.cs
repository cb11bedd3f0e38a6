/*
 * Records a single use of a form at a given date-time, with an optional user.
 */
namespace Flow.Data
{
    using System;
    
    public partial class FormUsage
    {
        /// <summary>
        /// A long key, since usage rows may grow beyond the int range.
        /// </summary>
        public long FormUsageID { get; set; }
        public int FormID { get; set; }
        public System.DateTime DateTime { get; set; }
        /// <summary>
        /// Nullable, so usage can be logged with no user attached.
        /// </summary>
        public Nullable<int> UsernameID { get; set; }
    
        public virtual Form Form { get; set; }
        public virtual Username Username { get; set; }
    }
}
