/*
 * Reads analysis reports: Get fetches one report by its trace Guid through the base GetS helper.
 * List turns two optional time bounds into query values and asks the base List helper for a
 * PagedResult. The controller name given to the base class is the same one AnalysisController
 * uses.
 */
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using CYTARIX.Client.Factories;
using CYTARIX.Client.Model;
using CYTARIX.Client.Model.Analysis;
using CYTARIX.Client.Registration;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace CYTARIX.Client.Controllers
{
    public class AnalysisReportController : ApiController
    {

        /// <summary>
        /// Passes "AnalysisController", not its own class name, as the controller name.
        /// </summary>
        public AnalysisReportController(IServiceProvider serviceProvider,
           PerformanceClientOptions performanceClientOptions,
           IHttpClientFactory httpClientFactory,
           UrlFactory urlFactory,
           JsonSerializerSettings jsonSerializerSettings)
           : base(serviceProvider,
                 performanceClientOptions,
                 httpClientFactory,
                 urlFactory,
                 jsonSerializerSettings,
                 controller: "AnalysisController")
        { }

        public Task<StatisticsContainer<AnalysisReport>> Get(Guid traceId)
            => Get(httpJwtToken, traceId);
        public async Task<StatisticsContainer<AnalysisReport>> Get(string jwtToken, Guid traceId)
        {
            return await GetS<AnalysisReport>(
                jwtToken: jwtToken,
                id: traceId);
        }
        public Task<PagedResult<AnalysisReport>> List(DateTime? startTimeGTE, DateTime? endTimeLTE)
            => List(httpJwtToken, startTimeGTE, endTimeLTE);

        public async Task<PagedResult<AnalysisReport>> List(string jwtToken, DateTime? startTimeGTE, DateTime? endTimeLTE)
        {
            // Both bounds are added even when they are null. The keys startTimeGTE and endTimeLTE
            // are sent exactly as written here.
            var queryStrings = new QueryStringList();
            queryStrings.Add("startTimeGTE", startTimeGTE);
            queryStrings.Add("endTimeLTE", endTimeLTE);
            return await List<AnalysisReport>(jwtToken: jwtToken,
                 queryStringValues: queryStrings.ToArray());
        }
    }
}
