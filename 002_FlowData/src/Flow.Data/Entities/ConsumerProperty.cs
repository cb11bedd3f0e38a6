/*
 * One setting of a Consumer, laid out like ConnectionProperty: property type, data type, name,
 * label, value, read-only flag, display order, optional template and Lock.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Flow.Data
{
    public class ConsumerProperty
    {
        [Key]
        public int ConsumerPropertyID { get; set; }
        public int ConsumerID { get; set; }
        /// <summary>
        /// The enum is saved as its int value, so existing rows depend on the current numbering of
        /// PropertyType.
        /// </summary>
        [Column(TypeName = "int")]
        public PropertyType PropertyTypeID { get; set; }
        [Column(TypeName = "nvarchar(128)")]
        public string DataType { get; set; }
        [Column(TypeName = "nvarchar(128)")]
        public string Name { get; set; }
        [Column(TypeName = "nvarchar(128)")]
        public string Label { get; set; }
        /// <summary>
        /// Without a Column attribute, Value uses the default string mapping rather than an
        /// explicit size.
        /// </summary>
        public string Value { get; set; }
        public bool Readonly { get; set; }
        public int DisplayOrder { get; set; }
        public int? TemplateID { get; set; }
        public bool Lock { get; set; }

        [ForeignKey("ConsumerID"), InverseProperty("ConsumerProperties")]
        public virtual Consumer Consumer { get; set; }
    }
}
