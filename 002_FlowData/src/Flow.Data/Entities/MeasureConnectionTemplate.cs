/*
 * Joins a measure connection to a connection template; unlike the other entities shown, its
 * references are not virtual.
 */
namespace Flow.Data
{
    public class MeasureConnectionTemplate
    {
        public int MeasureConnectionTemplateID { get; set; }
        public int MeasureConnectionID { get; set; }
        public int ConnectionTemplateID { get; set; }

        public ConnectionTemplate ConnectionTemplate { get; set; } = null!;
        public MeasureConnection MeasureConnection { get; set; } = null!;
    }
}
