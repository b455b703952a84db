/*
 * Client for environment resources. Create, read, update and list come from
 * AuthCRUDLApiController<Environment>, and this class adds only a delete that addresses an
 * environment by name. The Environment alias points to the model type, since `using System;` would
 * otherwise make the name ambiguous with System.Environment.
 */
using CYTARIX.Client.Factories;
using CYTARIX.Client.Model;
using CYTARIX.Client.Registration;

using Newtonsoft.Json;

using System;
using System.Threading.Tasks;

using Environment = CYTARIX.Client.Model.Environments.Environment;

namespace CYTARIX.Client.Controllers
{
    public class EnvironmentController
        : AuthCRUDLApiController<Environment>
    {
        public EnvironmentController(
            IServiceProvider serviceProvider,
            PerformanceClientOptions performanceClientOptions,
            System.Net.Http.IHttpClientFactory httpClientFactory,
            UrlFactory urlFactory,
            JsonSerializerSettings jsonSerializerSettings
        ) : base(serviceProvider, performanceClientOptions, httpClientFactory, urlFactory, jsonSerializerSettings) { }

        public async Task<StatisticsContainer<Environment>> Delete(string name) => await Delete(httpJwtToken, name);
        /// <summary>
        /// DeleteByNameS identifies the record by its name rather than by an ID, so the name must
        /// match the stored one.
        /// </summary>
        public async Task<StatisticsContainer<Environment>> Delete(string jwtToken, string name)
        {
            return await DeleteByNameS(jwtToken, name);
        }
    }
}
