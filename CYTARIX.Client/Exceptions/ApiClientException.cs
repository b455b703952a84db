/*
 * Common base for the client's API errors. It derives from InvalidOperationException, so callers
 * can catch it under either type, and it keeps the usual constructor set, including serialization.
 */
using System;
using System.Runtime.Serialization;

namespace CYTARIX.Client.Exceptions
{
    public class ApiClientException : InvalidOperationException
    {
        public ApiClientException()
        { }
        public ApiClientException(string message)
            : base(message)
        { }

        public ApiClientException(string message, Exception innerException)
            : base(message, innerException)
        { }

        protected ApiClientException(SerializationInfo info, StreamingContext context) : base(info, context) { }

    }
}
