/*
 * Information, Warning and Error rise from 1 to 3, so a numeric comparison orders them.
 */
namespace Flow.Data
{
    public enum LogLevel
    {
        Information = 1,
        Warning = 2,
        Error = 3,
    }
}
