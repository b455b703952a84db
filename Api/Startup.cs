/*
 * Wires the API service together. ConfigureServices registers the shared core, JWT settings and
 * token service, identity managers, the data layer and the statistics interceptors, and chooses
 * the in-memory database when the test configuration asks for it. Configure may first rebuild and
 * seed the database, then sets up the request pipeline, whose middleware order matters.
 */
using CYTARIX.Api.Core.Authentication;
using CYTARIX.Api.Core.Controller;
using CYTARIX.Api.Core.Extensions;
using CYTARIX.Api.Core.Middleware;
using CYTARIX.Api.Core.Service;
using CYTARIX.Data.Context;
using CYTARIX.Data.Context.Extensions;
using CYTARIX.Data.Context.Interceptors;
using CYTARIX.Data.Core.Authentication;
using CYTARIX.Data.Core.Configuration;
using CYTARIX.Data.Core.Extensions;
using CYTARIX.Data.Core.Services;
using Microsoft.AspNetCore.Authentication.JwtBearer;
using Microsoft.EntityFrameworkCore;

namespace CYTARIX.Api
{
    /// <summary>
    /// Joins the parts' own registrations into the service, on the in-memory database when
    /// Testing:UseInMemory is set.
    /// </summary>
    public class Startup
    {
        private readonly IConfiguration _configuration;

        public Startup(IConfiguration configuration)
        {
            _configuration = configuration;
        }

        public void ConfigureServices(IServiceCollection services)
        {
            services.AddApiCore(swagger => { });
            services.AddJwtSettings(_configuration);
            services.AddSingleton<JwtTokenService>();
            services.AddIdentityManagers();
            services.AddDataCore<CytarixContext>(_configuration);
            // AddTestCore can return null, so the null-conditional check below picks the regular
            // database whenever no test configuration is bound.
            var testConfiguration = services.AddTestCore(_configuration);
            services.AddDataContext(testConfiguration?.UseInMemory == true);
            services.AddScoped<StatisticsInterceptorService>();
            // The method group becomes a Func that resolves the service from this scope's provider
            // only when it is called, so consumers can defer getting it.
            services.AddScoped<Func<StatisticsInterceptorService>>(sp => sp.GetRequiredService<StatisticsInterceptorService>);
            services.AddScoped<StatisticsCommandInterceptor>();
            services.AddScoped<StatisticsConnectionInterceptor>();
            services.AddScoped<IUser, HttpContextUser>();
            // AddApplicationPart adds the controllers of the assembly that holds ErrorController,
            // which lives outside this assembly.
            services.AddControllers().AddApplicationPart(typeof(ErrorController).Assembly);

            // Bearer tokens are checked with the same parameters JwtTokenService issues them with.
            services.AddAuthentication(JwtBearerDefaults.AuthenticationScheme)
                .AddJwtBearer();
            // Configure<JwtTokenService> resolves the singleton when the options are first built,
            // so it must be registered, as it is above.
            services.AddOptions<JwtBearerOptions>(JwtBearerDefaults.AuthenticationScheme)
                .Configure<JwtTokenService>((options, jwtTokenService) =>
                {
                    // With mapping off, claim types keep the names they have in the token instead
                    // of being renamed by the JWT handler.
                    options.MapInboundClaims = false;
                    options.TokenValidationParameters = jwtTokenService.TokenValidationParameters;
                });
        }

        public void Configure(IApplicationBuilder app)
        {
            // GetService returns null when no TestConfiguration is registered, and the rebuild is
            // then skipped.
            if (app.ApplicationServices.GetService<TestConfiguration>()?.RebuildOnStart == true)
            {
                using var scope = app.ApplicationServices.CreateScope();
                using var dbContext = scope.ServiceProvider.GetRequiredService<IDbContextFactory<CytarixContext>>().CreateDbContext();
                // EnsureDeleted drops the whole database, so every earlier row is lost before the
                // schema is recreated.
                dbContext.Database.EnsureDeleted();
                dbContext.Database.EnsureCreated();
                dbContext.PopulateTestData();
                // Whatever PopulateTestData leaves tracked in the context is written here.
                dbContext.SaveChanges();
            }

            // Registered first so that it wraps every later middleware.
            app.UseMiddleware<CustomExceptionMiddleware>();
            app.UseApiCoreServices();
            // Routing must come before authentication and authorization so that both see the
            // chosen endpoint.
            app.UseRouting();
            app.UseAuthentication();
            app.UseAuthorization();
            // The pattern has no defaults, so a request needs both a controller and an action
            // segment to match.
            app.UseEndpoints(endpoints => endpoints.MapControllerRoute("default", "{controller}/{action}"));
        }
    }
}
