/*
 * Shows one measure in a form group with colours, bold and italic flags, an alias, an optional
 * limit and a limit visibility type.
 */
namespace Flow.Data
{
    using System;
    
    public partial class FormGroupMeasure
    {
        public int FormGroupMeasureID { get; set; }
        public int FormGroupID { get; set; }
        public int MeasureID { get; set; }
        /// <summary>
        /// Colours are plain strings, so their format is not checked here.
        /// </summary>
        public string Forecolor { get; set; }
        public string Backcolor { get; set; }
        public bool FontBold { get; set; }
        public bool FontItalic { get; set; }
        public int DisplayOrder { get; set; }
        public string Alias { get; set; }
        /// <summary>
        /// Nullable; no limit applies when null, and no navigation is declared for it.
        /// </summary>
        public Nullable<int> MeasureLimitID { get; set; }
        public LimitVisibilityType LimitVisibilityTypeID { get; set; }
    
        public virtual FormGroup FormGroup { get; set; }
    }
}
