/*
 * Attaches a StatisticsInterceptorService handler to each SqlConnection after it opens and
 * detaches it after it closes, on both the sync and async paths. Connections of any other type get
 * only the base behaviour. The service is resolved once in the constructor, so one interceptor
 * instance always uses the same service.
 */
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.Extensions.DependencyInjection;
using CYTARIX.Data.Core.Services;
using System.Data.Common;

namespace CYTARIX.Data.Context.Interceptors
{
    public class StatisticsConnectionInterceptor : DbConnectionInterceptor
    {
        private readonly StatisticsInterceptorService _statisticsInterceptorService;

        public StatisticsConnectionInterceptor(IServiceProvider serviceProvider)
        {
            // GetRequiredService throws at construction if StatisticsInterceptorService is not
            // registered.
            _statisticsInterceptorService = serviceProvider.GetRequiredService<StatisticsInterceptorService>();
        }

        public override void ConnectionOpened(DbConnection connection, ConnectionEndEventData eventData)
        {
            if (connection is SqlConnection sqlConnection)
            {
                // Attaching happens only after the connection has opened, and the base method runs
                // afterwards.
                _statisticsInterceptorService.AttachHandler(sqlConnection);
            }

            base.ConnectionOpened(connection, eventData);
        }

        public override Task ConnectionOpenedAsync(DbConnection connection, ConnectionEndEventData eventData, CancellationToken cancellationToken = default)
        {
            if (connection is SqlConnection sqlConnection)
            {
                _statisticsInterceptorService.AttachHandler(sqlConnection);
            }

            return base.ConnectionOpenedAsync(connection, eventData, cancellationToken);
        }

        public override void ConnectionClosed(DbConnection connection, ConnectionEndEventData eventData)
        {
            if (connection is SqlConnection sqlConnection)
            {
                // This detach pairs with the attach in the open handlers, so a connection that
                // opens and closes several times gets one attach and one detach per cycle.
                _statisticsInterceptorService.DetachHandler(sqlConnection);
            }

            base.ConnectionClosed(connection, eventData);
        }
        /// <summary>
        /// This override has no cancellation token, so nothing is passed on to the base method.
        /// </summary>
        public override Task ConnectionClosedAsync(DbConnection connection, ConnectionEndEventData eventData)
        {
            if (connection is SqlConnection sqlConnection)
            {
                _statisticsInterceptorService.DetachHandler(sqlConnection);
            }

            return base.ConnectionClosedAsync(connection, eventData);
        }
    }
}
