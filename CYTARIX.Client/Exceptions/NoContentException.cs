/*
 * Signals that a URL returned no content. It derives straight from InvalidOperationException, not
 * ApiClientException, so a catch for ApiClientException will not see it.
 */
using System;
using System.Runtime.Serialization;
using System.Net.Http;

namespace CYTARIX.Client.Exceptions
{
    public class NoContentException : InvalidOperationException
    {
        /// <summary>
        /// For example, url "/x" gives "No content found at /x."
        /// </summary>
        private static string GetNoContentExceptionMessage(string url) => $"No content found at {url}.";

        public NoContentException()
        {
        }

        public NoContentException(string url)
            : base(GetNoContentExceptionMessage(url))
        {
        }

        public NoContentException(string url, Exception innerException)
            : base(GetNoContentExceptionMessage(url), innerException)
        {
        }

        protected NoContentException(SerializationInfo info, StreamingContext context) : base(info, context) { }

    }
}
