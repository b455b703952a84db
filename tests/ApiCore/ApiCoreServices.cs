using CYTARIX.Api.Core.Authentication;
using CYTARIX.Api.Core.Extensions;
using CYTARIX.Api.Core.Service;
using CYTARIX.Data.Context;
using CYTARIX.Data.Context.Extensions;
using CYTARIX.Data.Core.Authentication;
using CYTARIX.Data.Core.Extensions;
using CYTARIX.Data.Core.Services;
using CYTARIX.Data.User;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace CYTARIX.Tests.ApiCore;

/// <summary>
/// The API's services joined as its start joins them, each provider on its own in-memory database.
/// </summary>
public static class ApiCoreServices
{
    public static ServiceProvider Build(Action<IServiceCollection> configure = null)
    {
        var configuration = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string>
        {
            ["Jwt:KeyId"] = "tests",
            ["Jwt:Secret"] = "development-only-secret-0123456789abcdef",
            ["Jwt:Issuer"] = "cytarix-tests",
            ["Jwt:Audiences:0"] = "cytarix-api",
            ["Testing:Database"] = Guid.NewGuid().ToString(),
            ["Testing:UseInMemory"] = "true",
        }).Build();
        var services = new ServiceCollection();
        services.AddLogging();
        services.AddApiCore();
        services.AddJwtSettings(configuration);
        services.AddSingleton<JwtTokenService>();
        services.AddIdentityManagers();
        services.AddDataCore<CytarixContext>(configuration);
        services.AddDataContext(services.AddTestCore(configuration).UseInMemory == true);
        services.AddScoped<IUser, HttpContextUser>();
        services.AddScoped<StatisticsInterceptorService>();
        services.AddScoped<Func<StatisticsInterceptorService>>(sp => sp.GetRequiredService<StatisticsInterceptorService>);
        configure?.Invoke(services);
        return services.BuildServiceProvider();
    }

    /// <summary>
    /// Makes the current request the user's, with the principal a JwtTokenService token validates to.
    /// </summary>
    public static void SignIn(IServiceProvider services, UserIdentity user)
    {
        var jwt = services.GetRequiredService<JwtTokenService>();
        var principal = jwt.TokenHandler.ValidateToken(jwt.GenerateToken(user), jwt.TokenValidationParameters, out _);
        services.GetRequiredService<IHttpContextAccessor>().HttpContext = new DefaultHttpContext { User = principal, RequestServices = services };
    }
}
