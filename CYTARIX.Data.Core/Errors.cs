/*
 * Error response shapes: a message with a trace identifier, optionally extended with exception
 * message and stack text.
 */
namespace CYTARIX.Data.Core
{
    public class ErrorModel
    {
        public string ErrorMessage { get; set; }

        public string TraceIdentifier { get; set; }
    }

    public class ExceptionErrorModel : ErrorModel
    {
        public string ExceptionMessage { get; set; }

        public string ExceptionStack { get; set; }
    }
}
