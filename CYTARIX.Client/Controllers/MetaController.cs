/*
 * Client for read-only lookup lists, registered with the base under the name "MetaController".
 * Each method issues a GET with no body and no token argument through the base SendS helper, using
 * its own method name as the action segment. It returns the payload wrapped in a
 * StatisticsContainer. The methods keep no state of their own, so they can be called in any order
 * and need no setup beyond construction.
 */
using Microsoft.AspNetCore.Routing;
using Newtonsoft.Json;
using CYTARIX.Client.Factories;
using CYTARIX.Client.Model;
using CYTARIX.Client.Model.Meta;
using CYTARIX.Client.Registration;
using CYTARIX.Data.Web.Meta;

namespace CYTARIX.Client.Controllers
{
    public class MetaController : ApiController
    {
        public MetaController(IServiceProvider serviceProvider, PerformanceClientOptions performanceClientOptions, IHttpClientFactory httpClientFactory, UrlFactory urlFactory, JsonSerializerSettings jsonSerializerSettings) : base(serviceProvider, performanceClientOptions, httpClientFactory, urlFactory, jsonSerializerSettings, "MetaController")
        {
        }

        /// <summary>
        /// The payload is endpoint descriptions grouped under HttpMethodMetadata keys rather than a
        /// flat list.
        /// </summary>
        public async Task<StatisticsContainer<IGrouping<HttpMethodMetadata, EndpointModel>>> ListEndpoints()
        {
            // nameof keeps the action segment in step with the method name, so renaming any of
            // these methods also changes the endpoint it requests.
            return await SendS<IGrouping<HttpMethodMetadata, EndpointModel>>(HttpMethod.Get, nameof(ListEndpoints));
        }

        public async Task<StatisticsContainer<List<ContactHelp>>> ListContactHelp()
        {
            return await SendS<List<ContactHelp>>(HttpMethod.Get, nameof(ListContactHelp)); ;
        }

        public async Task<StatisticsContainer<List<AnalystLevel>>> ListAnalystLevel()
        {
            return await SendS<List<AnalystLevel>>(HttpMethod.Get, nameof(ListAnalystLevel)); ;
        }

        public async Task<StatisticsContainer<List<ContactStatus>>> ListContactStatus()
        {
            return await SendS<List<ContactStatus>>(HttpMethod.Get, nameof(ListContactStatus)); ;
        }

        public async Task<StatisticsContainer<List<Timezone>>> ListTimezones()
        {
            return await SendS<List<Timezone>>(HttpMethod.Get, nameof(ListTimezones)); ;
        }

        public async Task<StatisticsContainer<List<DeveloperCount>>> ListDeveloperCount()
        {
            return await SendS<List<DeveloperCount>>(HttpMethod.Get, nameof(ListDeveloperCount)); ;
        }

        /// <summary>
        /// State is qualified with Data.Meta so that it resolves to that namespace's type and not
        /// to another State in scope.
        /// </summary>
        public async Task<StatisticsContainer<List<Data.Meta.State>>> ListState()
        {
            return await SendS<List<Data.Meta.State>>(HttpMethod.Get, nameof(ListState)); ;
        }

        /// <summary>
        /// Frequency, contact method and periodicity lists all come back as generic EnumModel items
        /// rather than dedicated types.
        /// </summary>
        public async Task<StatisticsContainer<List<EnumModel>>> ListFrequency()
        {
            return await SendS<List<EnumModel>>(HttpMethod.Get, nameof(ListFrequency)); ;
        }

        public async Task<StatisticsContainer<List<EnumModel>>> ListContactMethod()
        {
            return await SendS<List<EnumModel>>(HttpMethod.Get, nameof(ListContactMethod)); ;
        }

       public async Task<StatisticsContainer<List<KnowledgeMilestone>>> ListKnowledgeMilestone()
       {
            return await SendS<List<KnowledgeMilestone>>(HttpMethod.Get, nameof(ListKnowledgeMilestone)); ;
       }

        public async Task<StatisticsContainer<List<EnumModel>>> ListPeriodicity()
        {
            return await SendS<List<EnumModel>>(HttpMethod.Get, nameof(ListPeriodicity)); ;
        }

        public async Task<StatisticsContainer<List<Reproducibility>>> ListReproducibility()
        {
            return await SendS<List<Reproducibility>>(HttpMethod.Get, nameof(ListReproducibility)); ;
        }
    }
}
