/*
 * Reports database logical-read statistics either as response headers or as Application Insights
 * metrics. The two Statistics overloads number each entry by its position after Reverse is called
 * on the statistics.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.ApplicationInsights;
using CYTARIX.Data.Context;
using CYTARIX.Data.Core.Model;

namespace CYTARIX.Api.Core.Extensions
{
    public static class HttpResponseExtensions
    {
        /// <summary>
        /// Add headers that include information about logical reads to the server.
        /// </summary>
        public static void AddLogicalReadHeader(this HttpResponse response, string operation, string logicalReadsName, Dictionary<string, int> logicalReads)
        {
            // Each entry becomes one value of a single multi-valued header. Operation "Get", name
            // "Orders" and {Customer: 5, Order: 12} give header LogicalRead-Get-Orders with values
            // 0-Customer=5 and 1-Order=12, with the index following dictionary enumeration order.
            var readValues = new Microsoft.Extensions.Primitives.StringValues(
                logicalReads.Select((x, i) => $"{i}-{x.Key}={x.Value}").ToArray()
            );

            // TryAdd leaves an existing header of the same name untouched, so a second call with
            // the same operation and name adds nothing.
            response.Headers.TryAdd(
                $"LogicalRead-{operation}-{logicalReadsName}",
                readValues
            );
        }

        /// <summary>
        /// Add headers that include information about logical reads to the server.
        /// </summary>
        public static void AddLogicalReadHeader(this HttpResponse response, Statistics? statistics)
        {
            if (statistics != null)
            {
                statistics.Reverse();

                var stats = statistics.Select((s, i) => new { Index = i, Stat = s });
                foreach (var stat in stats)
                {
                    response.Headers.TryAdd(
                        $"LogicalRead-{stat.Stat.TableOrViewName}-{stat.Index}",
                        stat.Stat.LogicalReads.ToString()
                    );
                }
            }
        }

        /// <summary>
        /// Add statistics to metrics.
        /// </summary>
        public static void AddMetrics(this TelemetryClient telemetryClient, Statistics? statistics)
        {
            if (statistics != null)
            {
                statistics.Reverse();

                var stats = statistics.Select((s, i) => new { Index = i, Stat = s });
                foreach (var stat in stats)
                {
                    // All entries go to one LogicalReads metric, split by a TableOrViewName
                    // dimension whose value joins the table name and its index.
                    var logicalReadMetric = telemetryClient.GetMetric("LogicalReads", "TableOrViewName");
                    logicalReadMetric.TrackValue(Convert.ToDouble(stat.Stat.LogicalReads), $"{stat.Stat.TableOrViewName}-{stat.Index}");
                }
            }
        }
    }
}
