/*
 * Marks a call refused because of access restrictions tied to the caller's IP. It adds no data
 * beyond the message, so catching it by type is the only distinction.
 */
using System;
using System.Runtime.Serialization;

namespace CYTARIX.Client.Exceptions
{
    public class IPAcessRestrictedException : ApiClientException
    {
        public IPAcessRestrictedException()
        {
        }

        public IPAcessRestrictedException(string message) : base(message)
        {
        }

        public IPAcessRestrictedException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected IPAcessRestrictedException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
