/*
 * Client-side API key operations: paged listing, lookup, creation and deletion, each sent through
 * request helpers inherited from ApiController. Every operation has an overload taking an explicit
 * JWT and a shorter one that forwards the inherited httpJwtToken. List reshapes the paged ApiKey
 * result into ApiKeyUI rows that carry only the application name, environment name and secret, and
 * keeps the paging fields.
 */
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Net.Http;
using CYTARIX.Client.Factories;
using CYTARIX.Client.Registration;
using CYTARIX.Client.Model;
using CYTARIX.Client.Model.Api;

namespace CYTARIX.Client.Controllers;

public class ApiKeyController : ApiController
{
    /// <summary>
    /// The base constructor receives the injected services plus this type's own name, supplied
    /// through nameof.
    /// </summary>
    public ApiKeyController(IServiceProvider serviceProvider,
        PerformanceClientOptions performanceClientOptions,
        IHttpClientFactory httpClientFactory,
        UrlFactory urlFactory,
        JsonSerializerSettings jsonSerializerSettings) : base(serviceProvider,
        performanceClientOptions,
        httpClientFactory,
        urlFactory,
        jsonSerializerSettings,
        nameof(ApiKeyController))
    {
    }

    public async Task<PagedResult<ApiKeyUI>> List(int startPage, int pageSize, bool displayDeleted, string? applicationID = null, string? environmentID = null)
    {
        return await List(httpJwtToken,
            startPage,
            pageSize,
            displayDeleted, applicationID, environmentID);
    }

    public async Task<PagedResult<ApiKeyUI>> List(string jwtToken, int startPage, int pageSize, bool displayDeleted, string? applicationID = null, string? environmentID = null)
    {
        // Query keys come from nameof on the parameters, so renaming a parameter also renames the
        // key that is sent. applicationID and environmentID are passed through even when they are
        // null.
        PagedResult<ApiKey> keys = await List<ApiKey>(jwtToken,
            "List",
            QueryStringValue.Create(nameof(startPage), startPage),
            QueryStringValue.Create(nameof(pageSize), pageSize),
            QueryStringValue.Create(nameof(displayDeleted), displayDeleted),
            QueryStringValue.Create(nameof(applicationID), applicationID),
            QueryStringValue.Create(nameof(environmentID), environmentID));

        // The paging fields are copied unchanged and only Results is projected. Every key must
        // have a non-null Application and Environment, or the projection throws
        // NullReferenceException. A page of three keys yields three ApiKeyUI rows in the same
        // order.
        PagedResult<ApiKeyUI>? response = new()
        {
            CurrentPage = keys.CurrentPage,
            PageSize = keys.PageSize,
            FirstRowIndex = keys.FirstRowIndex,
            LastRowIndex = keys.LastRowIndex,
            Results = keys.Results
            .Select(apiKey => new ApiKeyUI()
            {
                ApplicationName = apiKey.Application.Name,
                EnvironmentName = apiKey.Environment.Name,
                Secret = apiKey.Secret
            }).ToList(),
        };

        return response;
    }

    public Task<StatisticsContainer<ApiKey>> Get(string applicationName, string environmentName) => Get(applicationName, environmentName, httpJwtToken);

    public async Task<StatisticsContainer<ApiKey>> Get(string applicationName, string environmentName, string jwtToken)
    {
        // The action name is taken from nameof(Get), so renaming this method changes the action
        // that is requested. The key is identified by the application name and environment name
        // pair.
        return await SendS<ApiKey>(HttpMethod.Get,
            nameof(Get),
            queryStrings: new[]
            {
                QueryStringValue.Create(nameof(applicationName), applicationName),
                QueryStringValue.Create(nameof(environmentName), environmentName)
            },
            jwtToken: jwtToken);
    }

    public Task<StatisticsContainer<ApiKey>> Create(CreateAPIKey createAPIKey) => Create(createAPIKey, httpJwtToken);

    public async Task<StatisticsContainer<ApiKey>> Create(CreateAPIKey createApiKey, string jwtToken)
    {
        // The CreateAPIKey object is passed positionally as the request payload, with the JWT
        // after it.
        return await SendS<ApiKey>(HttpMethod.Post,
            nameof(Create),
            createApiKey,
            jwtToken);
    }

    public Task<StatisticsContainer<ApiKey>> Delete(string applicationName, string environmentName) => Delete(applicationName, environmentName, httpJwtToken);

    public async Task<StatisticsContainer<ApiKey>> Delete(string applicationName, string environmentName, string jwtToken)
    {
        // Deletion identifies the key by the same application name and environment name pair that
        // Get uses, and sends them as query values.
        return await SendS<ApiKey>(HttpMethod.Delete,
            nameof(Delete),
            queryStrings: new[]
            {
                QueryStringValue.Create(nameof(applicationName), applicationName),
                QueryStringValue.Create(nameof(environmentName), environmentName)
            },
            jwtToken: jwtToken);
    }
}
