/*
 * Typed client calls for the analysis endpoints. Each operation has two overloads: one uses the
 * inherited httpJwtToken, and the other takes an explicit token. Both send through the base
 * ApiController helpers SendS or GetResponseS, which wrap the result in a StatisticsContainer.
 * Apart from the report call, each action string comes from nameof, so renaming one of these
 * methods also changes the action that is sent.
 */
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using CYTARIX.Client.Factories;
using CYTARIX.Client.Model;
using CYTARIX.Client.Model.Analysis;
using CYTARIX.Client.Model.Issues;
using CYTARIX.Client.Registration;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace CYTARIX.Client.Controllers
{
    /// <summary>
    /// Holds no state of its own; the token, HTTP client and URLs all come through the base class.
    /// </summary>
    public class AnalysisController : ApiController
    {
        /// <summary>
        /// The controller name is passed as the literal "AnalysisController" and not derived from
        /// the type.
        /// </summary>
        public AnalysisController(IServiceProvider serviceProvider,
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
        /// <summary>
        /// Both parameters of the two-argument overload are strings with the token first, so
        /// swapped arguments still compile and must be kept in that order.
        /// </summary>
        public Task<StatisticsContainer<TraceOwnershipChain>> OwnTrace(string traceFileID)
            => OwnTrace(httpJwtToken, traceFileID);
        public async Task<StatisticsContainer<TraceOwnershipChain>> OwnTrace(string jwtToken, string traceFileID)
        {
            // The body is the bare trace file ID. If traceFileID is null, the ToString call throws
            // NullReferenceException before any request is made.
            return await SendS<TraceOwnershipChain>(
                  httpMethod: HttpMethod.Post,
                  action: nameof(AnalysisController.OwnTrace),
                  requestEntity: traceFileID.ToString(),
                  jwtToken: jwtToken);
        }
        public Task<StatisticsContainer<TraceOwnershipChain>> ExpireTraceOwnership(string traceOwnershipID)
            => ExpireTraceOwnership(httpJwtToken, traceOwnershipID);
        public async Task<StatisticsContainer<TraceOwnershipChain>> ExpireTraceOwnership(string jwtToken, string traceOwnershipID)
        {
            // Sends a PUT with no body; the ownership ID travels only in the traceOwnershipID
            // query value.
            return await SendS<TraceOwnershipChain>(
                   httpMethod: HttpMethod.Put,
                   action: nameof(AnalysisController.ExpireTraceOwnership),
                   jwtToken: jwtToken,
                   queryStrings: QueryStringValue.Create("traceOwnershipID", traceOwnershipID.ToString()));
        }
        public Task<StatisticsContainer<TraceAnalysis>> StartAnalysis(IStartTraceAnalysis startTrace)
            => StartAnalysis(startTrace, httpJwtToken);
        public async Task<StatisticsContainer<TraceAnalysis>> StartAnalysis(IStartTraceAnalysis startTrace, string jwtToken)
        {
            // The same TraceAnalysis model can act as startTrace, because it implements
            // IStartTraceAnalysis.
            return await SendS<TraceAnalysis>(
                   httpMethod: HttpMethod.Post,
                   action: nameof(AnalysisController.StartAnalysis),
                   requestEntity: startTrace,
                   jwtToken: jwtToken);
        }
        public Task<StatisticsContainer<TraceAnalysis>> CompleteAnalysis(IEncryptedCompleteTraceAnalysis completeTraceAnalysis)
            => CompleteAnalysis(completeTraceAnalysis, httpJwtToken);
        public async Task<StatisticsContainer<TraceAnalysis>> CompleteAnalysis(IEncryptedCompleteTraceAnalysis completeTraceAnalysis, string jwtToken)
        {
            // Uses PUT, unlike StartAnalysis, which uses POST, and the response is again a
            // TraceAnalysis.
            return await SendS<TraceAnalysis>(
                   httpMethod: HttpMethod.Put,
                   action: nameof(AnalysisController.CompleteAnalysis),
                   requestEntity: completeTraceAnalysis,
                   jwtToken: jwtToken);
        }
        public Task<StatisticsContainer<Issue>> CreateCause(Issue cause)
            => CreateCause(cause, httpJwtToken);
        public async Task<StatisticsContainer<Issue>> CreateCause(Issue cause, string jwtToken)
        {
            // The Issue passed as cause is posted unchanged and the created Issue is read back.
            return await SendS<Issue>(
                   httpMethod: HttpMethod.Post,
                   action: nameof(AnalysisController.CreateCause),
                   requestEntity: cause,
                   jwtToken: jwtToken);
        }
        /// <summary>
        /// Sends a PullRequest to the CreatePullRequest endpoint via POST.
        /// </summary>
        public Task<StatisticsContainer<PullRequest>> CreatePullRequest(PullRequest pullRequest)
            => CreatePullRequest(pullRequest, httpJwtToken);
        public async Task<StatisticsContainer<PullRequest>> CreatePullRequest(PullRequest pullRequest, string jwtToken)
        {
            // The PullRequest is posted unchanged and the response is read back as a PullRequest.
            return await SendS<PullRequest>(
                   httpMethod: HttpMethod.Post,
                   action: nameof(AnalysisController.CreatePullRequest),
                   requestEntity: pullRequest,
                   jwtToken: jwtToken);
        }
        public Task<StatisticsContainer<AnalysisReport>> GetAnalysisReport([FromQuery]string traceID)
            => GetAnalysisReport(traceID, httpJwtToken);
        public async Task<StatisticsContainer<AnalysisReport>> GetAnalysisReport([FromQuery]string traceID, string jwtToken)
        {
            // The action is the literal "Report" and not nameof, so renaming this method leaves
            // the request unchanged. A null traceID throws NullReferenceException at the ToString
            // call.
            return await GetResponseS<AnalysisReport>(action: "Report", jwtToken: jwtToken, queryStringValues:
                QueryStringValue.Create("traceID", traceID.ToString()));
        }
    }
}
