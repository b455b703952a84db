namespace CYTARIX.Core.Attribute
{
    /// <summary>
    /// Declares the HTTP response an exception type is turned into by the exception handlers.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class ExceptionHandlerResponseAttribute : System.Attribute
    {
        public ExceptionHandlerResponseAttribute(int httpStatusCode, string resultMessage = null, bool log = false)
        {
            HttpStatusCode = httpStatusCode;
            ResultMessage = resultMessage;
            LogError = log;
        }

        public int HttpStatusCode { get; }

        /// <summary>
        /// Replaces the exception message in the response when set.
        /// </summary>
        public string ResultMessage { get; }

        public bool LogError { get; }

        public string LogMessage => ResultMessage;
    }
}
