using Microsoft.EntityFrameworkCore.Diagnostics;
using CYTARIX.Data.Core.Services;
using System.Data.Common;

namespace CYTARIX.Data.Context.Interceptors
{
    /// <summary>
    /// Lets EF Core reader commands through unchanged on both the sync and async paths. Each method
    /// returns the InterceptionResult it received, so the command executes as normal.
    /// </summary>
    public class StatisticsCommandInterceptor : DbCommandInterceptor
    {
        /// <summary>
        /// Holds the service factory passed in through the constructor.
        /// </summary>
        private readonly Func<StatisticsInterceptorService> _statisticsInterceptorFactory;
#pragma warning disable IDE0032 // Use auto property
        /// <summary>
        /// Table names are written in square brackets, the form used for identifiers in SQL Server
        /// command text.
        /// </summary>
        private string[] blockedResources = ["[ApplicationRole]", "[ApplicationRoleClaim]", "[ApplicationUserClaim]", "[ApplicationUserLogin]", "[ApplicationUserToken]", "[UserRole]", "[UserRole]" ];
#pragma warning restore IDE0032 // Use auto property

        public StatisticsCommandInterceptor(Func<StatisticsInterceptorService> statisticsInterceptorFactory)
        {
            _statisticsInterceptorFactory = statisticsInterceptorFactory;
        }

        public override InterceptionResult<DbDataReader> ReaderExecuting(DbCommand command, CommandEventData eventData, InterceptionResult<DbDataReader> result)
        {
            // Returning the incoming result, rather than a suppressed one, lets EF Core execute
            // the command itself.
            return result;
        }

        public override ValueTask<InterceptionResult<DbDataReader>> ReaderExecutingAsync(DbCommand command, CommandEventData eventData, InterceptionResult<DbDataReader> result, CancellationToken cancellationToken = default)
        {
            // The unchanged result is wrapped in an already-completed ValueTask, so nothing is
            // awaited.
            return new ValueTask<InterceptionResult<DbDataReader>>(result);
        }
    }
}
