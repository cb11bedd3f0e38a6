namespace Flow.Utilities
{
    internal static class ExceptionLooper
    {
        public static string LoopMessage(this Exception Exception)
        {
            var returnString = Exception.Message;

            if (Exception.InnerException != null)
                returnString += "\r\n\r\nInner Exception:\r\n" + LoopMessage(Exception.InnerException);

            return returnString;
        }
    }
}
