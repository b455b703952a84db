/*
 * Collects per-table logical read counts from SQL Server informational messages. AttachHandler
 * routes a connection's InfoMessage events into one shared list, and DetachHandler unhooks it.
 * GetStatistics returns a task that polls until every attached connection has been detached and
 * then hands back that list.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using CYTARIX.Data.Core.Model;

namespace CYTARIX.Data.Core.Services
{
    public partial class StatisticsInterceptorService
    {
        public Guid Identifier = Guid.NewGuid();
        private readonly Statistics _statistics = new Statistics(4);
        /// <summary>
        /// attached counts connections still hooked up; hadAttached only grows and records whether
        /// any connection was ever attached.
        /// </summary>
        private int attached;
        private int hadAttached;

        public StatisticsInterceptorService() { }

        /// <summary>
        /// Group 1 captures the table name and group 2 the logical read count from each statistics
        /// line in a message.
        /// </summary>
        [GeneratedRegex(@"Table '(.*)'. Scan count [^,]+, logical reads (\d*)")]
        private static partial Regex statRegex();

        public void AttachHandler(SqlConnection connection)
        {
            connection.InfoMessage += InfoMessageHandler;
            attached++;
            hadAttached++;
        }

        public void DetachHandler(SqlConnection connection)
        {
            connection.InfoMessage -= InfoMessageHandler;
            attached--;
        }

        private void InfoMessageHandler(object sender, SqlInfoMessageEventArgs e)
        {
            // Only messages with this number are parsed; a match whose read count does not parse
            // as an int is skipped.
            if (e.Errors[0].Number == 3615)
            {
                MatchCollection matches = statRegex().Matches(e.Message);

                foreach (Match? match in matches.OfType<Match?>())
                {
                    if (int.TryParse(match!.Groups[2].Value, out int logicalReads))
                    {
                        _statistics.Add(match.Groups[1].Value, logicalReads);
                    }
                }
            }
        }

        public Task<CYTARIX.Data.Core.Model.Statistics> GetStatistics()
        {
            // With no connection ever attached there is nothing to wait for, so an empty list is
            // returned at once.
            if (hadAttached == 0)
                return Task.FromResult(new CYTARIX.Data.Core.Model.Statistics());

            // Polls every 50 ms until the attached count reaches zero, then returns the live
            // shared list itself rather than a snapshot.
            var task = new Task<CYTARIX.Data.Core.Model.Statistics>(() =>
            {
                do
                {
                    Thread.Sleep(50);
                } while (attached > 0);

                return _statistics;
            });

            task.Start();
            Thread.Sleep(10);
            return task;
        }
    }
}
