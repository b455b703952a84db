/*
 * Client for trace files: filtered listing, status changes, the download and delete queues, taking
 * ownership, owner listing, archiving and escalation. Each operation pairs an overload that
 * forwards the inherited httpJwtToken with one that takes an explicit token. The filtered lists
 * build a List<QueryStringValue> that always holds skip and take, append optional filters only
 * when they have content, and send it as an array. The two queue reads call GetResponse directly
 * so they can copy statistics from the raw response onto the paged result.
 */
using System;
using CYTARIX.Client.Registration;
using System.Net.Http;
using CYTARIX.Client.Model;
using CYTARIX.Client.Model.Trace;
using System.Collections.Generic;
using System.Threading.Tasks;
using CYTARIX.Client.Extensions;
using System.Linq;
using CYTARIX.Client.Factories;
using Newtonsoft.Json;
using CYTARIX.Client.Model.User;
using TraceFileStatus = CYTARIX.Data.Trace.TraceFileStatus;
using TraceFileType = CYTARIX.Data.Trace.TraceFileType;

namespace CYTARIX.Client.Controllers
{
    public class TracesController : ApiController
    {
        public TracesController(IServiceProvider serviceProvider, 
            PerformanceClientOptions performanceClientOptions, 
            IHttpClientFactory httpClientFactory,
            UrlFactory urlFactory,
            JsonSerializerSettings jsonSerializerSettings): 
            base(serviceProvider, 
            performanceClientOptions, 
            httpClientFactory,
            urlFactory,
            jsonSerializerSettings,
            nameof(TracesController))
        {

        }

        public async Task<PagedResult<TraceFile>> List(int skip, int take, 
            string ownerID = null,
            IEnumerable<TraceFileStatus> fileStatus = null,
            IEnumerable<TraceFileType> fileType = null)
        {
            return await List(httpJwtToken, skip, take, ownerID, fileStatus, fileType);
        }

        public async Task<PagedResult<TraceFile>> List(string jwtToken, int skip, int take, 
            string ownerID = null,
            IEnumerable<TraceFileStatus> fileStatus = null,
            IEnumerable<TraceFileType> fileType = null)
        {
            // skip and take are always sent first, even when zero; the filters below are appended
            // after them only when present.
            List<QueryStringValue> queryStrings = new List<QueryStringValue>
            {
                QueryStringValue.Create(nameof(skip), skip.ToString()),
                QueryStringValue.Create(nameof(take), take.ToString())
            };

            // Null and empty owner IDs both leave out the owner filter.
            if (!string.IsNullOrEmpty(ownerID))
            {
                queryStrings.Add(QueryStringValue.Create(nameof(ownerID), ownerID.ToString()));
            }

            // fileStatus?.Any() == true is false for both a null and an empty sequence, so neither
            // adds a filter. A non-empty sequence is enumerated twice, once by Any and once by the
            // loop.
            if (fileStatus?.Any() == true)
            {
                foreach (TraceFileStatus status in fileStatus)
                {
                    // Each status becomes its own repeated fileStatus entry holding the enum
                    // member's name, so two statuses add two fileStatus values rather than one
                    // joined value as OwnersList sends. Enum.GetName returns null for a value that
                    // is not a defined member.
                    queryStrings.Add(QueryStringValue.Create(nameof(fileStatus), Enum.GetName(status)));
                }
            }

            if (fileType?.Any() == true)
            {
                foreach (TraceFileType type in fileType)
                {
                    // fileType follows the same rule of one entry per value.
                    queryStrings.Add(QueryStringValue.Create(nameof(fileType), Enum.GetName(type)));
                }
            }

            return await List<TraceFile>(jwtToken, queryStrings.ToArray());
        }

        public async Task<StatisticsContainer<TraceFile>> UpdateTraceStatus(string traceID, TraceFileStatus traceFileStatus)
        {
            return await UpdateTraceStatus(httpJwtToken, traceID, traceFileStatus);
        }

        public async Task<StatisticsContainer<TraceFile>> UpdateTraceStatus(string jwtToken, string traceID, TraceFileStatus traceFileStatus)
        {
            // The status is sent as its ToString name under the literal "traceFileStatus", built
            // with an object initializer instead of Create. A null traceID throws on ToString
            // before any request.
            return await SendS<TraceFile>(HttpMethod.Put, nameof(UpdateTraceStatus), jwtToken: jwtToken, queryStrings: new[]
            {
                QueryStringValue.Create(nameof(traceID), traceID.ToString()),
                new QueryStringValue {Name = "traceFileStatus", Value = traceFileStatus.ToString()}
            });
        }

        public Task<PagedResult<TraceFile>> DownloadQueue(int skip, int take) => DownloadQueue(httpJwtToken, skip, take);
        public async Task<PagedResult<TraceFile>> DownloadQueue(string jwtToken, int skip, int take)
        {
            (HttpResponseMessage response, PagedResult<TraceFile> pagedResult) = await GetResponse<PagedResult<TraceFile>>("DownloadQueue", jwtToken, QueryStringValue.Create(nameof(skip), skip.ToString()),
                QueryStringValue.Create(nameof(take), take.ToString()));
            // GetStatistics reads statistics from the raw response and stores them on the result;
            // this line assumes pagedResult is not null.
            pagedResult.Statistics = response.GetStatistics();
            return pagedResult;
        }

        public Task<StatisticsContainer<bool>> SetDownloadedStatus(IEnumerable<string> traceIDs) => SetDownloadedStatus(httpJwtToken, traceIDs);

        public async Task<StatisticsContainer<bool>> SetDownloadedStatus(string jwtToken, IEnumerable<string> traceIDs)
        {
            // The IDs go as the POST body, so a whole batch changes status in one request; the
            // reply is a single wrapped bool, not a per-ID outcome.
            return await SendS<bool>(HttpMethod.Post, "SetDownloadedStatus", traceIDs, jwtToken: jwtToken);
        }

        public Task<PagedResult<TraceFile>> DeleteQueue(int skip, int take) => DeleteQueue(httpJwtToken, skip, take);

        public async Task<PagedResult<TraceFile>> DeleteQueue(string jwtToken, int skip, int take)
        {
            (HttpResponseMessage response, PagedResult<TraceFile> pagedResult) = await GetResponse<PagedResult<TraceFile>>("DeleteQueue", jwtToken, QueryStringValue.Create(nameof(skip), skip.ToString()),
                QueryStringValue.Create(nameof(take), take.ToString()));
            // Same statistics copy as in DownloadQueue, applied to the delete queue.
            pagedResult.Statistics = response.GetStatistics();
            return pagedResult;
        }

        public Task<StatisticsContainer<bool>> SetClosedStatus(IEnumerable<string> traceIDs) => SetClosedStatus(httpJwtToken, traceIDs);

        public async Task<StatisticsContainer<bool>> SetClosedStatus(string jwtToken, IEnumerable<string> traceIDs)
        {
            // Same batch shape as SetDownloadedStatus, sent to the SetClosedStatus action.
            return await SendS<bool>(HttpMethod.Post, "SetClosedStatus", traceIDs, jwtToken: jwtToken);
        }

        public async Task<StatisticsContainer<TraceFile>> TakeOwnership(string traceID)
        {
            return await TakeOwnership(httpJwtToken, traceID);
        }

        public async Task<StatisticsContainer<TraceFile>> TakeOwnership(string jwtToken, string traceID)
        {
            // Unlike the other methods here, this one checks its ID up front: a null, empty or
            // whitespace ID throws ArgumentException before any request is built.
            if (string.IsNullOrWhiteSpace(traceID))
            {
                throw new ArgumentException($"'{(nameof(traceID))}' cannot be null or whitespace.", nameof(traceID));
            }

            return await SendS<TraceFile>(HttpMethod.Post, "TakeOwnership", queryStrings: QueryStringValue.Create(nameof(traceID), traceID), jwtToken: jwtToken);
        }

        public async Task<PagedResult<AnonymousIdentity>> OwnersList(int skip, int take, string ownerPrefix = null,
            TraceFileStatus[] traceFileStatus = null)
        {
            return await OwnersList(httpJwtToken, skip, take, ownerPrefix, traceFileStatus);
        }

        public async Task<PagedResult<AnonymousIdentity>> OwnersList(string jwtToken, int skip, int take, string ownerPrefix = null,
            TraceFileStatus[] traceFileStatus = null)
        {
            List<QueryStringValue> queryStrings = new List<QueryStringValue>
            {
                QueryStringValue.Create(nameof(skip), skip.ToString()),
                QueryStringValue.Create(nameof(take), take.ToString())
            };

            if (!string.IsNullOrEmpty(ownerPrefix))
            {
                queryStrings.Add(QueryStringValue.Create(nameof(ownerPrefix), ownerPrefix.ToString()));
            }

            // traceFileStatus?.Length > 0 is false both for null, because the lifted comparison
            // with null is false, and for an empty array.
            if (traceFileStatus?.Length > 0)
            {
                // All statuses go as one comma-separated value: string.Join calls ToString on each
                // enum, so two statuses give their two member names joined by a comma. List above
                // repeats the parameter instead.
                queryStrings.Add(QueryStringValue.Create(nameof(traceFileStatus), string.Join(',', traceFileStatus)));
            }

            return await List<AnonymousIdentity>(jwtToken, nameof(OwnersList), queryStrings.ToArray());
        }

        public async Task<StatisticsContainer<TraceFile>> ArchiveTrace(Guid traceID) => await ArchiveTrace(traceID, httpJwtToken);

        public async Task<StatisticsContainer<TraceFile>> ArchiveTrace(Guid traceID, string jwtToken)
        {
            // Archiving is sent as an HTTP DELETE with the Guid as a query value, in
            // Guid.ToString's default form of 32 hex digits separated by hyphens.
            return await SendS<TraceFile>(HttpMethod.Delete, nameof(ArchiveTrace), queryStrings: QueryStringValue.Create(nameof(traceID), traceID.ToString()), jwtToken: jwtToken);
        }

        public async Task<StatisticsContainer<TraceEscalation>> EscalateTrace(Guid traceID, short urgencyID) => await EscalateTrace(traceID, urgencyID, httpJwtToken);
        public async Task<StatisticsContainer<TraceEscalation>> EscalateTrace(Guid traceID, short urgencyID, string jwtToken)
        {
            // urgencyID is sent as its decimal text, so 3 becomes "3"; no range check is made
            // before the request.
            return await SendS<TraceEscalation>(HttpMethod.Put, nameof(EscalateTrace), queryStrings: new []
            {
                QueryStringValue.Create(nameof(traceID), traceID.ToString()), 
                QueryStringValue.Create(nameof(urgencyID), urgencyID.ToString())
            }, jwtToken: jwtToken);
        }
    }
}
