/*
 * Reports that an HTTP method was refused, building the message from the method and keeping it in
 * Method.
 */
using System;
using System.Runtime.Serialization;
using System.Net.Http;

namespace CYTARIX.Client.Exceptions
{
    public class ApiMethodNotAllowedException : ApiClientException
    {
        private static string GetMethodNotAllowedExceptionMessage(string method) => $"Method {method} not allowed.";
        public ApiMethodNotAllowedException()
        {
        }

        /// <summary>
        /// method.ToString() runs inside the base-call argument, so a null method throws
        /// NullReferenceException before the body.
        /// </summary>
        public ApiMethodNotAllowedException(HttpMethod method) : base(message: GetMethodNotAllowedExceptionMessage(method.ToString()))
        {
            Method = method;
        }

        public ApiMethodNotAllowedException(HttpMethod method, Exception innerException) : base(message: GetMethodNotAllowedExceptionMessage(method.ToString()), innerException)
        {
            Method = method;
        }

        protected ApiMethodNotAllowedException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Method stays null after the parameterless and serialization constructors and can only be
        /// set inside this class.
        /// </summary>
        public HttpMethod Method { get; private set; }
    }
}
