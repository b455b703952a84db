/*
 * Reuses the create, read, update and list plumbing of AuthCRUDLApiController, typed to
 * CustomerContact, and adds one call that fetches help content. GetAllHelp overrides the entity
 * type with its own type argument, so the result is a single StatisticsContainer of ContactHelp
 * rather than a contact list.
 */
using CYTARIX.Client.Factories;
using CYTARIX.Client.Model;
using CYTARIX.Client.Model.Customers;
using CYTARIX.Client.Model.Meta;
using CYTARIX.Client.Registration;

using Newtonsoft.Json;

using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Security.Claims;

namespace CYTARIX.Client.Controllers
{
    public class HelpController
        : AuthCRUDLApiController<CustomerContact>
    {
        public HelpController(
            IServiceProvider serviceProvider,
            PerformanceClientOptions performanceClientOptions,
            System.Net.Http.IHttpClientFactory httpClientFactory,
            UrlFactory urlFactory,
            JsonSerializerSettings jsonSerializerSettings
        ) : base(serviceProvider, performanceClientOptions, httpClientFactory, urlFactory, jsonSerializerSettings) { }

        public async Task<StatisticsContainer<ContactHelp>> GetAllHelp() => await GetAllHelp(httpJwtToken);
        /// <summary>
        /// The ContactHelp type argument replaces the controller's CustomerContact type for this
        /// call only.
        /// </summary>
        public async Task<StatisticsContainer<ContactHelp>> GetAllHelp(string jwtTokn) => await GetAllS<ContactHelp>(jwtTokn);
    }
}
