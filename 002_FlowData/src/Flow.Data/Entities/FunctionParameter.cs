/*
 * A named, typed parameter of a function with a default value and a display position.
 */
namespace Flow.Data
{
    public partial class FunctionParameter
    {
        public int FunctionParameterID { get; set; }
        public int FunctionID { get; set; }
        public string Name { get; set; }
        public string DataType { get; set; }
        public string DefaultValue { get; set; }
        public int DisplayOrder { get; set; }

        /// <summary>
        /// Not virtual, unlike most navigations here, so a derived class cannot override it.
        /// </summary>
        public Function Function { get; set; }
    }
}
