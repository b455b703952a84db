/*
 * Marks a request the API rejected as bad. It adds nothing beyond the ApiClientException
 * constructors, so callers can tell the case apart only by type.
 */
using System;
using System.Runtime.Serialization;

namespace CYTARIX.Client.Exceptions
{
    public class BadRequestException : ApiClientException
    {
        public BadRequestException()
        {
        }

        public BadRequestException(string message) : base(message)
        {
        }

        public BadRequestException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected BadRequestException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
