/*
 * Three build kinds numbered 1 to 3, so the default zero is unnamed.
 */
namespace Flow.Data
{
    public enum BuildType
    {
        Normal = 1,
        StartAndStart = 2,
        EndAndEnd = 3
    }
}
