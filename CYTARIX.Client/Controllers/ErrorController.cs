/*
 * Each method throws one of the client's exception types with fixed arguments instead of calling
 * the API. Because the methods are async, the exception is stored in the returned task and only
 * surfaces when the caller awaits it. None of the methods completes normally.
 */
using CYTARIX.Client.Factories;
using CYTARIX.Client.Registration;

using Newtonsoft.Json;

using System;
using System.Net.Http;
using System.Threading.Tasks;
using CYTARIX.Client.Exceptions;

namespace CYTARIX.Client.Controllers
{
    public class ErrorController : ApiController
    {
        public ErrorController(
            IServiceProvider serviceProvider,
            PerformanceClientOptions performanceClientOptions,
            IHttpClientFactory httpClientFactory,
            UrlFactory urlFactory,
            JsonSerializerSettings jsonSerializerSettings
        ) : base(serviceProvider, performanceClientOptions, httpClientFactory, urlFactory, jsonSerializerSettings, "ErrorController") { }

        /// <summary>
        /// This field is the URL argument given to every exception below that takes one.
        /// </summary>
        public readonly string GoogleUrl = "https://www.google.com";

        public async Task<bool> NoContentException()
        {
            throw new NoContentException(GoogleUrl);
        }
        public async Task<bool> NotFoundException()
        {
            throw new NotFoundException(GoogleUrl);
        }

        public async Task<bool> ApiMethodNotAllowedException(HttpMethod httpMethod)
        {
            throw new ApiMethodNotAllowedException(httpMethod);
        }

        public async Task<bool> UnauthorizedUrlAccessException()
        {
            // The exception carries a fixed pair of role names along with the URL.
            throw new UnauthorizedUrlAccessException(GoogleUrl, new string[] { "SuperAdmin", "PlanAdmin" });
        }

        public async Task<bool> InvalidServerErrorException()
        {
            throw new InvalidServerErrorException(GoogleUrl, "This is the error message.");
        }
    }
}
