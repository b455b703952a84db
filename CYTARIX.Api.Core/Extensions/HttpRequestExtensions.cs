/*
 * Decides whether a request came from the local machine by comparing the connection's addresses.
 */
using Microsoft.AspNetCore.Http;
using System.Net;

namespace CYTARIX.Api.Core.Extensions
{
    public static class HttpRequestExtensions
    {
        /// <summary>
        /// Check if the request is being called locally.
        /// </summary>
        public static bool IsLocal(this HttpRequest req)
        {
            var connection = req.HttpContext.Connection;

            if (connection.RemoteIpAddress != null)
            {
                if (connection.LocalIpAddress != null)
                {
                    return connection.RemoteIpAddress.Equals(connection.LocalIpAddress);
                }

                return IPAddress.IsLoopback(connection.RemoteIpAddress);
            }

            return connection.RemoteIpAddress == null && connection.LocalIpAddress == null;
        }
    }
}
