/*
 * Marks a request refused because of its media type. It carries only a message, so callers tell it
 * apart by type.
 */
using System.Runtime.Serialization;
using System;

namespace CYTARIX.Client.Exceptions
{
    public class UnsupportMediaTypeException : ApiClientException
    {
        public UnsupportMediaTypeException()
        {
        }

        public UnsupportMediaTypeException(string message) : base(message)
        {
        }

        public UnsupportMediaTypeException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected UnsupportMediaTypeException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
