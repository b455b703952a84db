using System.Runtime.Serialization;

namespace CYTARIX.Core.Exceptions
{
    /// <summary>
    /// Base of the exceptions whose response is declared by an ExceptionHandlerResponseAttribute.
    /// </summary>
    [Serializable]
    public class ApiException : Exception
    {
        public ApiException() { }
        public ApiException(string message) : base(message) { }
        public ApiException(string message, Exception innerException) : base(message, innerException) { }
#pragma warning disable SYSLIB0051
        protected ApiException(SerializationInfo info, StreamingContext context) : base(info, context) { }
#pragma warning restore SYSLIB0051
    }
}
