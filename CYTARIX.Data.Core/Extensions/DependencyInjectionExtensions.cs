/*
 * Registers data-layer services. AddDataCore binds the connection settings, adds a scoped context
 * facade and can add the base repository; the test helpers bind test settings and register a
 * factory that supplies the current test user or none.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using CYTARIX.Data.Core.Configuration;
using CYTARIX.Data.Core.Test;

namespace CYTARIX.Data.Core.Extensions;
public static class DependencyInjectionExtensions
{
    public static ConnectionConfiguration AddDataCore<TDbContext>(this IServiceCollection services, IConfiguration configuration, bool includeRepository = true) where TDbContext : DbContext
    {
        var configurationSection = configuration.GetSection(ConnectionConfiguration.ConnectionKey).Get<ConnectionConfiguration>();

        // Get returns null when the section is missing, so nothing is registered and null is
        // returned to the caller.
        if (configurationSection != null)
            services.AddSingleton(configurationSection);

        // One context per request, shared by the repository, the identity stores and transactions.
        services.AddScoped<DbContextFactoryFacade<TDbContext>>();

        // The repository resolves the same scoped facade, so it shares the request's context.
        if (includeRepository)
            services.AddScoped<IBaseRepository, BaseRepository<TDbContext>>();

        return configurationSection;
    }

    public static TestConfiguration AddTestCore(this IServiceCollection services, IConfiguration configuration, string dbConfiguationKey = "Testing")
    {
        TestConfiguration testConfiguration = configuration.GetSection(dbConfiguationKey).Get<TestConfiguration>();
        // The settings object is created once, and this lambda hands back that same object on
        // every resolve.
        services.AddSingleton(_ => testConfiguration);

        return testConfiguration;
    }

    public static void AddNullTestUser(this IServiceCollection services)
    {
        // Consumers resolving Func<ITestUser> get a factory that yields null, meaning no test
        // user.
        services.AddSingleton<Func<ITestUser>>(sp => () => null);
    }

    public static void AddTestUser(this IServiceCollection services)
    {
        // The factory returns the shared TestUser.Instance on every call.
        var testUserFunc = new Func<ITestUser>(() => TestUser.Instance);
        services.AddSingleton(testUserFunc);
    }
}
