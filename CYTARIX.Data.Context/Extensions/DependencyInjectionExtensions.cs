/*
 * Registers a CytarixContext factory whose options are built from services in the container each
 * time. The in-memory path reads its database name from TestConfiguration. The SQL Server path
 * reads ConnectionConfiguration and replaces the SQL Server convention set builder. It also adds
 * the two statistics interceptors, resolved from the container.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.EntityFrameworkCore.Metadata.Conventions;
using Microsoft.Extensions.DependencyInjection;
using CYTARIX.Data.Context.EntityFramework;
using CYTARIX.Data.Context.Interceptors;
using CYTARIX.Data.Core.Configuration;

namespace CYTARIX.Data.Context.Extensions
{
    public static class DependencyInjectionExtensions
    {
        /// <summary>
        /// Registers a scoped factory, and with it a scoped context: on the in-memory database for
        /// tests, otherwise for SQL Server.
        /// </summary>
        public static void AddDataContext(this IServiceCollection services, bool useInMemory)
        {
            // The flag picks the provider once, when the services are registered, not per context.
            if (useInMemory)
            {
                services.AddDbContextFactory<CytarixContext>(
                       (locator, dbContextOptions) =>
                       {
                           // Contexts given the same Database name share one in-memory store and
                           // its data.
                           TestConfiguration testConfiguration = locator.GetRequiredService<TestConfiguration>();
                           // The in-memory store has no transactions; beginning one is a no-op
                           // there, so TransactionAttribute runs on both paths.
                           dbContextOptions.ConfigureWarnings(w => w.Ignore(InMemoryEventId.TransactionIgnoredWarning))
                               .UseInMemoryDatabase(testConfiguration.Database);
                       },
                       lifetime: ServiceLifetime.Scoped);
            }
            else
            {
                services.AddDbContextFactory<CytarixContext>(
                    (locator, dbContextOptions) =>
                    {
                        ConnectionConfiguration? connectionConfiguration = locator.GetRequiredService<ConnectionConfiguration>();
                        // With an empty connection string, neither SQL Server nor the custom
                        // convention set is configured. The convention builder replacement and the
                        // interceptors below are still applied.
                        if (connectionConfiguration is not null && !string.IsNullOrEmpty(connectionConfiguration.ConnectionString))
                        {
                            // The empty lambda keeps the SQL Server defaults.
                            dbContextOptions.UseSqlServer(connectionConfiguration.ConnectionString, conf => { });
                            dbContextOptions.UseCustomConventionSet();
                        }

                        // replace the dbcontext convention set builder with custom builder
                        dbContextOptions.ReplaceService<Microsoft.EntityFrameworkCore.Metadata.Conventions.SqlServerConventionSetBuilder, CustomSqlServerConventionSetBuilder>();

                        // Both interceptors must be registered in the container, or
                        // GetRequiredService throws while the options are being built.
                        dbContextOptions.AddInterceptors(
                            locator.GetRequiredService<StatisticsCommandInterceptor>(),
                            locator.GetRequiredService<StatisticsConnectionInterceptor>());
                    },
                    lifetime: ServiceLifetime.Scoped);
            }
        }
    }
}
