/*
 * Extension methods that register the API's shared services at startup. AddApiCore registers a
 * non-generic logger, the custom user stores and managers through AddCYTARIXUserManagers, an HTTP
 * context accessor, one shared JSON settings object and, when options are given, the Swagger
 * generator. AddJwtSettings binds a configuration section into a JwtSettings singleton and returns
 * it. AddIdentityManagers wires ASP.NET Core Identity for four identity types with the same
 * options.
 */
using CYTARIX.Api.Core.Authentication;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using CYTARIX.Data.User;
using CYTARIX.Data.Web.Configuration;
using System.Security.AccessControl;
using Microsoft.AspNetCore.Http;
using Swashbuckle.AspNetCore.SwaggerGen;

namespace CYTARIX.Api.Core.Extensions
{
    /// <summary>
    /// Dependency injection routines related to CYTARIX services and service management.
    /// </summary>
    public static class DependencyInjectionExtensions
    {
        /// <summary>
        /// Add API Core services.
        /// </summary>
        public static void AddApiCore(this IServiceCollection services, Action<SwaggerGenOptions>? swaggerOptions = null)
        {
            // Classes that ask for a plain ILogger receive the ILogger<object> from the container,
            // so this depends on logging being registered, and its entries carry the System.Object
            // category.
            services.AddSingleton<ILogger>(sp => sp.GetService<ILogger<object>>());

            // User and Role Managers
            services.AddCYTARIXUserManagers();

            //Register access to http context construct
            services.AddTransient<IHttpContextAccessor, HttpContextAccessor>();

            #region JSON CAMEL CASE SERIALIZER CHANGE

            // One settings instance is shared by every consumer. Properties are written in
            // camelCase, and a property pointing back to an object already being serialized is
            // skipped instead of throwing, such as an order's Customer whose Orders list leads
            // back to that order.
            services.AddSingleton<JsonSerializerSettings>(new JsonSerializerSettings()
            {
                ContractResolver = new CamelCasePropertyNamesContractResolver(),
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore
            });

            #endregion JSON CAMEL CASE SERIALIZER CHANGE

            // UseApiCoreServices enables the Swagger middleware by default, and that middleware
            // needs this generator, so callers keeping Swagger on must pass options here.
            if (swaggerOptions != null)
                services.AddSwaggerGen(swaggerOptions);
        }

        /// <summary>
        /// Add Jwt settings.
        /// </summary>
        /// <remarks>
        /// Add the following values to the appsettings.json
        /// 
        /// "Jwt": {
        ///    "KeyId": "XXXXXXXXXXXXXXXXXXXXXXXXXXX",
        ///    "Secret": "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX",
        ///    "Issuer": "XXXXXXXXXXXXXXXXXXXXXXXXXXX",
        ///    "Audiences": [ "XXXXXXXXXXXXXXXXXXXXXXXXXXX" ]
        ///  }
        ///  </remarks>
        ///  <param name="services">IServiceCollecton</param>
        ///  <param name="configuration">Configuration section from AppSettings</param>
        ///  <param name="jwtConfigurationKey">Config key value to retrieve</param>
        public static JwtSettings AddJwtSettings(this IServiceCollection services, IConfiguration configuration, string jwtConfigurationKey = "Jwt")
        {
            // Add Jwt settings from configuration
            var jwtSettings = new JwtSettings();

            // Bind copies matching keys onto the object's properties; a missing section leaves
            // every property at its default rather than failing.
            configuration.GetSection(jwtConfigurationKey).Bind(jwtSettings);

            // Configure singleton injection
            services.AddSingleton(sp => jwtSettings);

            // The instance returned is the same one that was registered, so the caller can use the
            // values at once, for example while configuring authentication, and later changes to
            // it are seen by every consumer.
            return jwtSettings;
        }

        /// <summary>
        /// Add manager and user identity stores
        /// </summary>
        public static void AddIdentityManagers(this IServiceCollection services)
        {
            // These flags are shared by all four registrations below so the confirmation rules
            // stay identical; with both false, sign-in does not wait for a confirmed email or
            // phone number.
            var requireConfirmedEmail = false;
            var requireConfirmedPhoneNumber = false;

            // Setup NonLoggedIn manager.
            services.AddDefaultIdentity<AnonymousIdentity>(options =>
            {
                // Configure identity options below
                options.User.RequireUniqueEmail = true;

                options.SignIn.RequireConfirmedEmail = requireConfirmedEmail;
                options.SignIn.RequireConfirmedPhoneNumber = requireConfirmedPhoneNumber;
            })
            .AddUserStore<CYTARIXUserStore<AnonymousIdentity>>()
            .AddUserManager<CYTARIXUserManager<AnonymousIdentity>>()
            .AddRoles<ApplicationRole>()
            .AddRoleStore<CYTARIXRoleStore>()
            .AddRoleManager<RoleManager<ApplicationRole>>()
            .AddSignInManager()
            .AddDefaultTokenProviders();

            // Setup Standard manager.
            services.AddIdentityCore<UserIdentity>(options =>
            {
                // Configure identity options below
                options.User.RequireUniqueEmail = true;

                // AddIdentityCore, unlike the AddDefaultIdentity call above, adds no cookie
                // schemes or default UI; the options and the store, manager, role and token setup
                // repeat the anonymous block for this type.
                options.SignIn.RequireConfirmedEmail = requireConfirmedEmail;
                options.SignIn.RequireConfirmedPhoneNumber = requireConfirmedPhoneNumber;
            })
            .AddUserStore<CYTARIXUserStore<UserIdentity>>()
            .AddUserManager<CYTARIXUserManager<UserIdentity>>()
            .AddRoles<ApplicationRole>()
            .AddRoleStore<CYTARIXRoleStore>()
            .AddRoleManager<RoleManager<ApplicationRole>>()
            .AddSignInManager()
            .AddDefaultTokenProviders();

            // Setup Developer manager.
            services.AddIdentityCore<DeveloperIdentity>(options =>
            {
                // Configure identity options below
                options.User.RequireUniqueEmail = true;

                options.SignIn.RequireConfirmedEmail = requireConfirmedEmail;
                options.SignIn.RequireConfirmedPhoneNumber = requireConfirmedPhoneNumber;
            })
            .AddUserStore<CYTARIXUserStore<DeveloperIdentity>>()
            .AddUserManager<CYTARIXUserManager<DeveloperIdentity>>()
            .AddRoles<ApplicationRole>()
            .AddRoleStore<CYTARIXRoleStore>()
            .AddRoleManager<RoleManager<ApplicationRole>>()
            .AddSignInManager()
            .AddDefaultTokenProviders();

            // Setup Analyst manager.
            services.AddIdentityCore<AnalystIdentity>(options =>
            {
                // Configure identity options below
                options.User.RequireUniqueEmail = true;

                options.SignIn.RequireConfirmedEmail = requireConfirmedEmail;
                options.SignIn.RequireConfirmedPhoneNumber = requireConfirmedPhoneNumber;
            })
            .AddUserStore<CYTARIXUserStore<AnalystIdentity>>()
            .AddUserManager<CYTARIXUserManager<AnalystIdentity>>()
            .AddRoles<ApplicationRole>()
            .AddRoleStore<CYTARIXRoleStore>()
            .AddRoleManager<RoleManager<ApplicationRole>>()
            .AddSignInManager()
            .AddDefaultTokenProviders();
        }

        /// <summary>
        /// Add custom CYTARIX managers.
        /// </summary>
        public static void AddCYTARIXUserManagers(this IServiceCollection services)
        {
            // Add manager and user identity stores/managers
            services.AddScoped<CYTARIXUserStore<AnonymousIdentity>>();
            // Each identity type gets its own scoped store, so one instance serves a whole request
            // scope and a new one is made for the next.
            services.AddScoped<CYTARIXUserStore<UserIdentity>>();
            services.AddScoped<CYTARIXUserStore<DeveloperIdentity>>();
            services.AddScoped<CYTARIXUserStore<AnalystIdentity>>();
            services.AddScoped<CYTARIXUserStore<SalesIdentity>>();

            // Managers are registered as their concrete generic types so they can be injected
            // directly; because they are scoped, neither they nor the stores above should be
            // captured by singletons.
            services.AddScoped<CYTARIXUserManager<AnonymousIdentity>>();
            services.AddScoped<CYTARIXUserManager<UserIdentity>>();
            services.AddScoped<CYTARIXUserManager<DeveloperIdentity>>();
            services.AddScoped<CYTARIXUserManager<AnalystIdentity>>();
        }
    }
}
