/*
 * Adds name-based deletion on top of the behaviour inherited from
 * AuthCRUDLApiController<Application>. The shorter Delete overload forwards the inherited
 * httpJwtToken.
 */
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using CYTARIX.Client.Factories;
using CYTARIX.Client.Registration;
using CYTARIX.Client.Model;
using CYTARIX.Client.Model.Environments;

namespace CYTARIX.Client.Controllers;

public class ApplicationController : AuthCRUDLApiController<Application>
{
    public ApplicationController(IServiceProvider serviceProvider,
        PerformanceClientOptions performanceClientOptions,
        IHttpClientFactory httpClientFactory,
        UrlFactory urlFactory,
        JsonSerializerSettings jsonSerializerSettings) : base(serviceProvider,
        performanceClientOptions,
        httpClientFactory,
        urlFactory,
        jsonSerializerSettings)
    {
    }

    public Task<StatisticsContainer<Application>> Delete(string name) => Delete(httpJwtToken, name);
    /// <summary>
    /// Here the token comes before the name, the reverse of ApiKeyController's order. Both
    /// arguments are strings, so swapping them still compiles but sends the wrong values.
    /// </summary>
    public async Task<StatisticsContainer<Application>> Delete(string jwtToken, string name)
    {
        return await DeleteByNameS(jwtToken, name);
    }
}
