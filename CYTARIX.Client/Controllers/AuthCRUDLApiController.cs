/*
 * Adds paged listing to the authenticated CRUD controller, sending the page position and page size
 * as query values with either the inherited httpJwtToken or an explicit token.
 */
using Newtonsoft.Json;
using CYTARIX.Client.Factories;
using CYTARIX.Client.Model;
using CYTARIX.Client.Registration;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace CYTARIX.Client.Controllers
{
    /// <summary>
    /// Authenticated CRUDL API controller.
    /// </summary>
    public class AuthCRUDLApiController<TModel> : AuthCRUDApiController<TModel>
        where TModel : class
    {
        public AuthCRUDLApiController(IServiceProvider serviceProvider, PerformanceClientOptions performanceClientOptions, IHttpClientFactory httpClientFactory, UrlFactory urlFactory, JsonSerializerSettings jsonSerializerSettings, string controllerOverride = null) 
            : base(serviceProvider, performanceClientOptions, httpClientFactory, urlFactory, jsonSerializerSettings, controllerOverride)
        {

        }

        public async Task<PagedResult<TModel>> List(int startPage, int pageSize)
            => await List(httpJwtToken, startPage, pageSize);
        public async Task<PagedResult<TModel>> List(string jwtToken, int startPage, int pageSize)
        {
            // nameof gives the keys "startPage" and "pageSize", so List(2, 25) sends startPage=2
            // and pageSize=25 as strings. There is no range check here, so zero or negative values
            // go out unchanged.
            return await List<TModel>(jwtToken, QueryStringValue.Create(nameof(startPage), startPage.ToString()), QueryStringValue.Create(nameof(pageSize), pageSize.ToString()));
        }
    }
}
