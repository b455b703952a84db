/*
 * Wraps the server's profiler endpoints as typed asynchronous calls. Most operations come as a
 * pair: a short overload that forwards the inherited httpJwtToken, and one that takes an explicit
 * token and does the work. That work is a single call into an inherited helper (GetS, SendS or
 * List), given the HTTP method, an action name, an optional body and query values. The result
 * comes back wrapped in StatisticsContainer or PagedResult. Profilers are addressed by Guid for
 * reads, by string ID for key resets, and by application and environment name for deletion and
 * configuration. The class declares no fields of its own.
 */
using System.Threading.Tasks;
using CYTARIX.Data.Web.Profiler;
using System;
using System.Net.Http;
using CYTARIX.Client.Registration;
using CYTARIX.Client.Factories;
using Newtonsoft.Json;
using CYTARIX.Client.Model.Profiler;
using CYTARIX.Client.Model;
using System.Collections.Generic;
using CYTARIX.Data.Configuration;
using CYTARIX.Client.Model.Trace;

namespace CYTARIX.Client.Controllers
{
    public class ProfilerController : ApiController
    {
        /// <summary>
        /// nameof yields the literal "ProfilerController", which is the name the base constructor
        /// receives; renaming the class changes that string with it.
        /// </summary>
        public ProfilerController(IServiceProvider serviceProvider, PerformanceClientOptions performanceClientOptions, IHttpClientFactory httpClientFactory, UrlFactory urlFactory, JsonSerializerSettings jsonSerializerSettings)
            : base(serviceProvider, performanceClientOptions, httpClientFactory, urlFactory, jsonSerializerSettings, nameof(ProfilerController))
        {
        }

        public async Task<StatisticsContainer<Profiler>> GetProfiler(Guid profilerID)
        {
            return await GetProfiler(profilerID, httpJwtToken);
        }

        /// <summary>
        /// Passes only the token and the Guid to GetS, with no action name.
        /// </summary>
        public async Task<StatisticsContainer<Profiler>> GetProfiler(Guid profilerID, string jwtToken)
        {
            return await GetS<Profiler>(jwtToken, profilerID);
        }

        public Task<StatisticsContainer<Profiler>> Update(Profiler profiler) => Update(httpJwtToken, profiler);
        /// <summary>
        /// The whole profiler object is handed over as the body of a PUT to the Update action.
        /// </summary>
        public async Task<StatisticsContainer<Profiler>> Update(string jwtToken, Profiler profiler)
        {
            return await SendS<Profiler>(HttpMethod.Put, "Update", profiler, jwtToken: jwtToken);
        }
        
        public Task<StatisticsContainer<Profiler>> ResetApiKey(string profilerID) => ResetApiKey(httpJwtToken, profilerID);
        public async Task<StatisticsContainer<Profiler>> ResetApiKey(string jwtToken, string profilerID)
        {
            // profilerID travels as a query value, not in a body; calling ToString on a null
            // string throws NullReferenceException here, before any request is made.
            return await SendS<Profiler>(HttpMethod.Post, "ResetApiKey", queryStrings: new QueryStringValue[]{ QueryStringValue.Create("profilerID", profilerID.ToString()) }, jwtToken: jwtToken);
        }

        /// <summary>
        /// This overload adds displayDeleted, while the token overload below sends only the two
        /// paging values. Example: (2, 25, true) sends startPage=2, pageSize=25 and
        /// displayDeleted=True, because bool.ToString yields a capitalised "True".
        /// </summary>
        public async Task<PagedResult<Profiler>> List(int startPage, int pageSize, bool displayDeleted)
        {
            return await List<Profiler>(httpJwtToken, action: "List", queryStringValues: new[]
            {
                QueryStringValue.Create(nameof(startPage), startPage.ToString()),
                QueryStringValue.Create(nameof(pageSize), pageSize.ToString()),
                QueryStringValue.Create(nameof(displayDeleted), displayDeleted.ToString())
            });
        }

        public async Task<PagedResult<Profiler>> List(string jwtToken, int startPage, int pageSize)
        {
            return await List<Profiler>(jwtToken, action: "List", queryStringValues: new[]
            {
                QueryStringValue.Create(nameof(startPage), startPage.ToString()),
                QueryStringValue.Create(nameof(pageSize), pageSize.ToString())
            });
        }

        public Task<StatisticsContainer<Profiler>> Create(CreateProfilerModel profiler) => Create(profiler, httpJwtToken);
        /// <summary>
        /// The request body is a CreateProfilerModel, but the result is typed as Profiler, a
        /// different type from what was sent.
        /// </summary>
        public async Task<StatisticsContainer<Profiler>> Create(CreateProfilerModel profiler, string jwtToken)
        {
            return await SendS<Profiler>(HttpMethod.Post, "Create", profiler, jwtToken: jwtToken);
        }

        public Task<StatisticsContainer<bool>> Delete(string applicationName, string environmentName) => Delete(httpJwtToken, applicationName, environmentName);

        /// <summary>
        /// Deletion is keyed by application and environment name rather than by profiler ID; both
        /// names go in the query, and only a wrapped bool comes back.
        /// </summary>
        public async Task<StatisticsContainer<bool>> Delete(string jwtToken, string applicationName, string environmentName)
        {
            return await SendS<bool>(HttpMethod.Delete, "Delete", jwtToken: jwtToken, queryStrings: new[] {
            QueryStringValue.Create(nameof(applicationName), applicationName),
            QueryStringValue.Create(nameof(environmentName), environmentName)
            });
        }

        public Task<StatisticsContainer<ProfilerConfiguration>> GetProfilerConfiguration(string apiKey, string clientSecret) => GetProfilerConfiguration(httpJwtToken, apiKey, clientSecret);
        /// <summary>
        /// Both apiKey and clientSecret are sent as query values on a GET, alongside the JWT.
        /// </summary>
        public async Task<StatisticsContainer<ProfilerConfiguration>> GetProfilerConfiguration(string jwtToken,
            string apiKey, string clientSecret)
        {
            return await SendS<ProfilerConfiguration>(HttpMethod.Get, "GetProfilerConfiguration", jwtToken: jwtToken, queryStrings: new[] {
            QueryStringValue.Create(nameof(apiKey), apiKey),
            QueryStringValue.Create(nameof(clientSecret), clientSecret)
            });
        }

        public async Task<StatisticsContainer<BootstrapConfiguration>> GetConfiguration(string applicationName, string environmentName)
        {
            return await GetConfiguration(httpJwtToken, applicationName, environmentName);
        }
         
        /// <summary>
        /// Selects the bootstrap configuration by the same application and environment name pair
        /// that Delete uses.
        /// </summary>
        public async Task<StatisticsContainer<BootstrapConfiguration>> GetConfiguration(string jwtToken, string applicationName, string environmentName)
        {
            return await SendS<BootstrapConfiguration>(HttpMethod.Get, "GetConfiguration", jwtToken: jwtToken, queryStrings: new QueryStringValue[]
            {
                QueryStringValue.Create(nameof(applicationName), applicationName),
                QueryStringValue.Create(nameof(environmentName), environmentName)
            });
        }

        public Task<StatisticsContainer<TraceFile>> StartUpload(StartTraceRequest beginTrace) => StartUpload(beginTrace, httpJwtToken);
        public async Task<StatisticsContainer<TraceFile>> StartUpload(StartTraceRequest beginTrace, string jwtToken)
        {
            return await SendS<TraceFile>(HttpMethod.Post, "StartUpload", beginTrace, jwtToken: jwtToken);
        }

        public Task<StatisticsContainer<TraceFile>> EndUpload(string encryptedTraceID) => EndUpload(encryptedTraceID, httpJwtToken);
        /// <summary>
        /// The PUT carries no body, only the ID as a query value; ToString on a string returns the
        /// same string, and a null ID throws NullReferenceException before the request.
        /// </summary>
        public async Task<StatisticsContainer<TraceFile>> EndUpload(string encryptedTraceID, string jwtToken)
        {
            return await SendS<TraceFile>(HttpMethod.Put, "EndUpload", queryStrings: new[]
            {
                QueryStringValue.Create(nameof(encryptedTraceID), encryptedTraceID.ToString())
            }, jwtToken: jwtToken);
        }
    }
}
