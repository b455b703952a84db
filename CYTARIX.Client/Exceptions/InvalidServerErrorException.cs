/*
 * Marks a server-side error for a given URL, folding the URL and the server's message into one
 * exception message.
 */
using System;
using System.Runtime.Serialization;

namespace CYTARIX.Client.Exceptions
{
    public class InvalidServerErrorException : ApiClientException
    {
        /// <summary>
        /// For example, url "/a" and message "boom" give "Url /a had error boom."
        /// </summary>
        private static string GetInvalidServerErrorExceptionMessage(string url, string message) => $"Url {url} had error {message}.";
        public InvalidServerErrorException()
        {
        }

        public InvalidServerErrorException(string url, string message) : base(message: GetInvalidServerErrorExceptionMessage(url, message))
        {
        }

        public InvalidServerErrorException(string url, string message, Exception innerException) : base(message: GetInvalidServerErrorExceptionMessage(url, message), innerException)
        {
        }

        protected InvalidServerErrorException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
