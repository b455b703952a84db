/*
 * Signals that a URL was not found, building the message from the URL. Unlike NoContentException,
 * it is an ApiClientException.
 */
using System;
using System.Runtime.Serialization;
using System.Net.Http;

namespace CYTARIX.Client.Exceptions
{
    public class NotFoundException : ApiClientException
    {
        /// <summary>
        /// For example, url "/x" gives "Url /x not found."
        /// </summary>
        private static string GetNotFoundExceptionMessage(string url) => $"Url {url} not found.";
        
        
        public NotFoundException()
        {
        }

        public NotFoundException(string url)
            : base(GetNotFoundExceptionMessage(url))
        {
        }

        public NotFoundException(string url, Exception innerException)
            : base(GetNotFoundExceptionMessage(url), innerException)
        {
        }

        protected NotFoundException(SerializationInfo info, StreamingContext context) : base(info, context) { }

    }
}
