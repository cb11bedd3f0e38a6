/*
 * Flattens an exception chain recursively, placing each inner message after an Inner Exception
 * heading.
 */
namespace Flow.Utilities
{
    internal static class ExceptionLooper
    {
        public static string LoopMessage(this Exception exception)
        {
            var returnString = exception.Message;

            if (exception.InnerException != null)
                returnString += "\r\n\r\nInner Exception:\r\n" + LoopMessage(exception.InnerException);

            return returnString;
        }
    }
}
