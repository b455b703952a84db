using Microsoft.Extensions.Configuration;
using Serilog;
using Serilog.Events;

namespace CYTARIX.Api.Core.Extensions
{
    public static class IConfigurationExtensions
    {
        /// <summary>
        /// Create an instance of a logger.
        /// </summary>
        /// <remarks>
        /// This is useful when pipeline logging needs to be accessed before dependency injection configuration.
        /// 
        /// Used mainly for the Main method in Program.cs to capture exceptions.
        /// </remarks>
        public static ILogger CreateSerilogLogger(this IConfiguration configuration, string appName)
        {
            // Configuration is read last, so its settings can override the console sink and the
            // Microsoft.AspNetCore Warning override set above.
            return new LoggerConfiguration()
                    .MinimumLevel.Override("Microsoft.AspNetCore", LogEventLevel.Warning)
                    .Enrich.WithProperty("ApplicationContext", appName)
                    .Enrich.FromLogContext()
                    .WriteTo.Console()
                    .ReadFrom.Configuration(configuration)
                    .CreateLogger();
        }
    }
}
