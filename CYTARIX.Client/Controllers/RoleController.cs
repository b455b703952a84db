/*
 * Fetches application roles in one call through the inherited GetResponse, with an empty action
 * name and no query values.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using CYTARIX.Client.Model;
using CYTARIX.Client.Registration;
using CYTARIX.Client.Factories;
using Newtonsoft.Json;
using CYTARIX.Data.User;

namespace CYTARIX.Client.Controllers
{
    public class RoleController : ApiController<ApplicationRole>
    {
        /// <summary>
        /// nameof(UserController) yields "UserController", and that is the name the base receives
        /// for this controller.
        /// </summary>
        public RoleController(IServiceProvider serviceProvider,
            PerformanceClientOptions performanceClientOptions, IHttpClientFactory httpClientFactory,
            UrlFactory urlFactory,
            JsonSerializerSettings jsonSerializerSettings)
            : base(serviceProvider, performanceClientOptions, httpClientFactory, urlFactory, jsonSerializerSettings, nameof(UserController))
        {
        }

        public async Task<PagedResult<ApplicationRole>> GetAllRoles()
        {
            (HttpResponseMessage response, PagedResult<ApplicationRole> pagedResult) = await GetResponse<PagedResult<ApplicationRole>>(string.Empty, queryStringValues: Array.Empty<QueryStringValue>());
            // The HTTP response half of the tuple is discarded and only the paged result is
            // returned. Unlike the queue reads in TracesController, no statistics are copied onto
            // it.
            return pagedResult;
        }
    }
}
