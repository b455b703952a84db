/*
 * Reports a refused URL access, keeping the URL and, when given, the caller's roles for
 * inspection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace CYTARIX.Client.Exceptions
{
    public class UnauthorizedUrlAccessException : ApiClientException
    {
        public string Url { get; set; }
        public string[] Roles { get; set; }


        /// <summary>
        /// Leaves Roles null; this form is for a call made with no Authorization header at all.
        /// </summary>
        public UnauthorizedUrlAccessException(string url) : base($"No Authorization header supplied to url {url}.")
        {
            Url = url;
        }
        /// <summary>
        /// Enumerates roles twice, once to join them for the message and once for ToArray. A null
        /// roles throws ArgumentNullException from string.Join.
        /// </summary>
        public UnauthorizedUrlAccessException(string url, IEnumerable<string> roles) : base($"Accessing url {url} with roles {string.Join(',', roles)}")
        {
            Url = url;
            Roles = roles.ToArray();
        }
        public UnauthorizedUrlAccessException(string url, IEnumerable<string> roles, string message) : base(message)
        {
            Url = url;
            Roles = roles.ToArray();
        }
        public UnauthorizedUrlAccessException(string url, IEnumerable<string> roles, string message, Exception inner) : base(message, inner)
        {
            Url = url;
            Roles = roles.ToArray();
        }

        /// <summary>
        /// Unlike the other constructors, this one is public and sets neither Url nor Roles, so
        /// both stay null.
        /// </summary>
        public UnauthorizedUrlAccessException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
