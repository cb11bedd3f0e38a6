/*
 * One typed name/value property row owned by a form, with a label, a read-only flag and a display
 * position.
 */
namespace Flow.Data
{
    public partial class FormProperty
    {
        public int FormPropertyID { get; set; }
        public int FormID { get; set; }
        public PropertyType PropertyTypeID { get; set; }
        public string DataType { get; set; }
        public string Name { get; set; }
        public string Label { get; set; }
        /// <summary>
        /// Text regardless of DataType; readers convert it.
        /// </summary>
        public string Value { get; set; }
        public bool Readonly { get; set; }
        public int DisplayOrder { get; set; }
    
        public virtual Form Form { get; set; }
    }
}
