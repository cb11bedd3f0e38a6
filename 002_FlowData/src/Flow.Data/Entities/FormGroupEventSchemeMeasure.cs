/*
 * Shows one measure within a form group event scheme under an alias, with a display position and
 * an integer visibility.
 */
namespace Flow.Data
{
    public partial class FormGroupEventSchemeMeasure
    {
        public int FormGroupEventSchemeMeasureID { get; set; }
        public int FormGroupEventSchemeID { get; set; }
        /// <summary>
        /// Integer key with no Measure navigation here.
        /// </summary>
        public int MeasureID { get; set; }
        public string Alias { get; set; }
        public int DisplayOrder { get; set; }
        public int Visibility { get; set; }
    
        public virtual FormGroupEventScheme FormGroupEventScheme { get; set; }
    }
}
