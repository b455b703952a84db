/*
 * Collects integer statistics from a response's headers into a Statistics object.
 */
using CYTARIX.Client.Model;
using System;
using System.Linq;
using System.Net.Http;

namespace CYTARIX.Client.Extensions
{
    public static class HttpResponseMessageExtensions
    {
        public static Statistics GetStatistics(this HttpResponseMessage responseMessage)
        {
            Statistics statistics = new Statistics();
            // Only response headers are searched, not content headers. The match is
            // case-sensitive, so "LogicalReads: 42" is kept and "logicalreads" is not.
            foreach (var header in responseMessage.Headers.Where(h => h.Key.StartsWith("LogicalRead")))
            {
                // Only the first value of each header is used, and values that are not integers
                // are skipped without error.
                if (int.TryParse(header.Value.FirstOrDefault(), out int value))
                {
                    statistics.Add(header.Key, value);
                }
            }

            return statistics;
        }
    }
}
