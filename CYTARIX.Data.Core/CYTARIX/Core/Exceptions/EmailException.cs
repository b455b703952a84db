/*
 * Exception type for failures while sending email. It derives from ApiException, so the API
 * exception handling takes it, and its four constructors only pass their arguments to the base.
 */
using System.Runtime.Serialization;

namespace CYTARIX.Core.Exceptions
{
    /// <summary>
    /// Base of the exceptions raised while sending email.
    /// </summary>
    [Serializable]
    public class EmailException : ApiException
    {
        public EmailException() { }
        public EmailException(string message) : base(message) { }
        public EmailException(string message, Exception innerException) : base(message, innerException) { }
#pragma warning disable SYSLIB0051
        protected EmailException(SerializationInfo info, StreamingContext context) : base(info, context) { }
#pragma warning restore SYSLIB0051
    }
}
