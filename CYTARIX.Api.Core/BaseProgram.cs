/*
 * Starts an ASP.NET Core web host for a startup type and turns how the run ended into a process
 * exit code. Main stores the type's namespace for AppName, which is used in log messages, sets up
 * a console logger, then builds the host from CreateHostBuilder and runs it until shutdown.
 */
using System;
using Serilog;
using System.IO;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Hosting;
using Microsoft.AspNetCore.Hosting;

namespace CYTARIX.Api.Core
{
    public class BaseProgram
    {
        public static string Namespace;
        /// <summary>
        /// Keeps the last two namespace segments, e.g. "A.B.Api.Orders" gives "Api.Orders"; a
        /// namespace with one dot or none is returned whole.
        /// </summary>
        public static string AppName => Namespace?.Substring(Namespace.LastIndexOf('.', Math.Max(Namespace.LastIndexOf('.') - 1, 0)) + 1);

        public static int Main<TStartup>(string[] args) where TStartup : class
        {
            Namespace = typeof(TStartup).Namespace;
            System.Diagnostics.Activity.DefaultIdFormat = System.Diagnostics.ActivityIdFormat.W3C;

            // AppName is null only when TStartup lies in the global namespace.
            if (AppName == null)
            {
                throw new ArgumentNullException(nameof(Namespace));
            }

            Log.Logger = new LoggerConfiguration()
                .WriteTo.Console()
                .CreateLogger();

            try
            {
                Log.Information("Configuring web host ({ApplicationContext})...", AppName);
                IHost host = CreateHostBuilder<TStartup>(args).Build();

                Log.Information("Starting web host ({ApplicationContext})...", AppName);
                // Run blocks until shutdown; any exception from Build or Run is logged as fatal
                // and gives exit code 1.
                host.Run();

                return 0;
            }
            catch (Exception ex)
            {
                Log.Fatal(ex, "Program terminated unexpectedly ({ApplicationContext})!", AppName);
                return 1;
            }
            finally
            {
                // Flushes buffered log events on success and failure alike.
                Log.CloseAndFlush();
            }
        }

        public static IHostBuilder CreateHostBuilder<TStartup>(string[] args) where TStartup : class
        {
            return Microsoft.Extensions.Hosting.Host.CreateDefaultBuilder(args)
                .ConfigureAppConfiguration((context, config) =>
                {
                    // This is the assembly holding BaseProgram, so the JSON files are read from
                    // its folder, not from the working directory.
                    var assemblyLocation = System.Reflection.Assembly.GetExecutingAssembly().Location;
                    var executingDirectory = Path.GetDirectoryName(assemblyLocation);
                    config.SetBasePath(executingDirectory);
                    // Later sources override earlier keys; appsettings.json is required, so
                    // without it Build throws and Main returns 1.
                    config.AddJsonFile("appsettings.json", optional: false, reloadOnChange: true)

                        .AddJsonFile($"appsettings.{context.HostingEnvironment.EnvironmentName}.json", optional: true, reloadOnChange: true)
                        .AddEnvironmentVariables();
                })
                .ConfigureWebHostDefaults(webBuilder => 
                {
                    webBuilder.UseStartup<TStartup>();
                });
        }
    }
}
