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
        /// In-memory registers a scoped context for tests; otherwise a scoped factory for SQL
        /// Server is registered.
        /// </summary>
        public static void AddDataContext(this IServiceCollection services, bool useInMemory)
        {
            if (useInMemory)
            {
                services.AddDbContext<CytarixContext>(
                       (locator, dbContextOptions) =>
                       {
                           TestConfiguration testConfiguration = locator.GetRequiredService<TestConfiguration>();
                           dbContextOptions.UseInMemoryDatabase(testConfiguration.Database);
                       },
                       contextLifetime: ServiceLifetime.Scoped);
            }
            else
            {
                services.AddDbContextFactory<CytarixContext>(
                    (locator, dbContextOptions) =>
                    {
                        ConnectionConfiguration? connectionConfiguration = locator.GetRequiredService<ConnectionConfiguration>();
                        // Without a connection string no provider and no custom convention set are
                        // configured.
                        if (connectionConfiguration is not null && !string.IsNullOrEmpty(connectionConfiguration.ConnectionString))
                        {
                            dbContextOptions.UseSqlServer(connectionConfiguration.ConnectionString, conf => { });
                            dbContextOptions.UseCustomConventionSet();
                        }

                        // replace the dbcontext convention set builder with custom builder
                        dbContextOptions.ReplaceService<Microsoft.EntityFrameworkCore.Metadata.Conventions.SqlServerConventionSetBuilder, CustomSqlServerConventionSetBuilder>();

                        // Both interceptors must be registered in the container, because
                        // GetRequiredService throws when either is missing.
                        dbContextOptions.AddInterceptors(
                            locator.GetRequiredService<StatisticsCommandInterceptor>(),
                            locator.GetRequiredService<StatisticsConnectionInterceptor>());
                    },
                    lifetime: ServiceLifetime.Scoped);
            }
        }
    }
}
