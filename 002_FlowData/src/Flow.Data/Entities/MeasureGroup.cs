/*
 * Grants a group Edit and View flags on one measure, each flag a separate bool.
 */
namespace Flow.Data
{
    public class MeasureGroup
    {
        public int MeasureGroupID { get; set; }
        public int MeasureID { get; set; }
        public int GroupID { get; set; }
        public bool Edit { get; set; }
        public bool View { get; set; }

        public virtual Group Group { get; set; } = null!;
        public virtual Measure Measure { get; set; } = null!;
    }
}
