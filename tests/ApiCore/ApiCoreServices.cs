/*
 * Builds a service provider from the API's own Startup registrations over fixed in-memory
 * configuration. It also signs a user in by putting a validated JWT principal on the accessor's
 * HttpContext. SignIn must get a provider from which IHttpContextAccessor and JwtTokenService
 * resolve, which is usually a scope of a provider that Build made.
 */
using CYTARIX.Api;
using CYTARIX.Api.Core.Service;
using CYTARIX.Data.User;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace CYTARIX.Tests.ApiCore;

/// <summary>
/// The API's services joined by its own Startup, each provider on its own in-memory database.
/// </summary>
public static class ApiCoreServices
{
    public static ServiceProvider Build(Action<IServiceCollection> configure = null, bool useInMemory = true)
    {
        // Testing:Database gets a new GUID on every call, and Testing:UseInMemory passes the
        // caller's choice through to Startup.
        var configuration = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string>
        {
            ["Jwt:KeyId"] = "tests",
            ["Jwt:Secret"] = "development-only-secret-0123456789abcdef",
            ["Jwt:Issuer"] = "cytarix-tests",
            ["Jwt:Audiences:0"] = "cytarix-api",
            ["ConnectionStrings:SqlServerConnection"] = "Server=127.0.0.1;Database=CYTARIX;User Id=sa;TrustServerCertificate=True",
            ["Testing:Database"] = Guid.NewGuid().ToString(),
            ["Testing:UseInMemory"] = useInMemory.ToString(),
        }).Build();
        var services = new ServiceCollection();
        services.AddLogging();
        new Startup(configuration).ConfigureServices(services);
        // The hook runs after Startup, so a service it registers comes last and is the one a
        // single-service lookup returns.
        configure?.Invoke(services);
        return services.BuildServiceProvider();
    }

    /// <summary>
    /// Makes the current request the user's, with the principal a JwtTokenService token validates to.
    /// </summary>
    public static void SignIn(IServiceProvider services, UserIdentity user)
    {
        var jwt = services.GetRequiredService<JwtTokenService>();
        // The generated token goes through the service's own validation, so the principal holds
        // the claims the way the API would read them.
        var principal = jwt.TokenHandler.ValidateToken(jwt.GenerateToken(user), jwt.TokenValidationParameters, out _);
        services.GetRequiredService<IHttpContextAccessor>().HttpContext = new DefaultHttpContext { User = principal, RequestServices = services };
    }
}
