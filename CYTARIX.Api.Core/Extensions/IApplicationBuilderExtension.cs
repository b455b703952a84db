/*
 * Adds the Swagger document and UI middleware to the pipeline unless the caller's setup action
 * turns UseSwagger off; both Options flags start true.
 */
using Microsoft.AspNetCore.Builder;
using Swashbuckle.AspNetCore.SwaggerUI;
using System.Reflection;

namespace CYTARIX.Api.Core.Extensions
{
    public static class IApplicationBuilderExtension
    {
        /// <summary>
        /// Use Api Core services.
        /// </summary>
        public static IApplicationBuilder UseApiCoreServices(this IApplicationBuilder builder, Action<Options>? setupAction = null, Action<SwaggerUIOptions>? swaggerOptions = null)
        {
            var options = new Options();
            setupAction?.Invoke(options);

            // The entry assembly's name and version label the Swagger endpoint, and a missing
            // entry assembly throws an InvalidOperationException.
            if (options.UseSwagger)
            {
                // Gets the assembly that is the entry point to the current process.
                var assemblyName = Assembly.GetEntryAssembly()?.GetFriendlyNameAndVersion() ?? throw new InvalidOperationException("Assembly name missing.");

                builder.UseSwagger()
                .UseSwaggerUI(setup =>
                {
                    setup.SwaggerEndpoint("/swagger/v1/swagger.json", assemblyName);

                    // Caller options run after the default v1 endpoint is added, so they can add
                    // more endpoints or override settings.
                    if (swaggerOptions != null)
                        swaggerOptions(setup);
                });
            }

            return builder;
        }

        public class Options
        {
            public bool UseSerilogRequestLogging { get; set; } = true;
            public bool UseSwagger { get; set; } = true;
        }
    }
}
