/*
 * Adds a paged List of pull requests to a controller whose generic base is typed on PullRequest.
 * The listed items are typed PullRequestResponse instead, so the list results use a different type
 * from the base's type argument.
 */
#nullable disable
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using CYTARIX.Client.Model;
using CYTARIX.Client.Model.Issues;
using CYTARIX.Client.Registration;
using CYTARIX.Client.Factories;

namespace CYTARIX.Client.Controllers
{
    public class PullRequestsController : AuthCRUApiController<PullRequest>
    {
        public PullRequestsController(IServiceProvider serviceProvider,
            PerformanceClientOptions performanceClientOptions, IHttpClientFactory httpClientFactory,
            UrlFactory urlFactory,
            JsonSerializerSettings jsonSerializerSettings)
            : base(serviceProvider, performanceClientOptions, httpClientFactory, urlFactory, jsonSerializerSettings, nameof(PullRequestsController))
        {
        }

        public Task<PagedResult<PullRequestResponse>> List(int startPage, int pageSize) => List(httpJwtToken, startPage, pageSize);
        public async Task<PagedResult<PullRequestResponse>> List(string jwtToken, int startPage, int pageSize)
        {
            // Both paging numbers are turned into text before being wrapped, and no action name is
            // given. For example, (1, 50) sends startPage=1 and pageSize=50.
            return await List<PullRequestResponse>(jwtToken, QueryStringValue.Create(nameof(startPage), startPage.ToString()), QueryStringValue.Create(nameof(pageSize), pageSize.ToString()));
        }
    }
}
