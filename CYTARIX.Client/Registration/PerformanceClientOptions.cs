/*
 * Options bound from the configuration section named by ConfigurationKey. They choose an
 * environment and map environment names to base URLs. CreateDefault throws
 * InvalidOperationException when the section binds to nothing. EnvironmentUrl looks up the enum
 * member name of Environment, so the dictionary keys must match EnvironmentType member names.
 */
using Microsoft.Extensions.Configuration;
using System.Collections.Generic;

namespace CYTARIX.Client.Registration
{
    public class PerformanceClientOptions
    {
        public const string ConfigurationKey = "Performance:Client";

        public EnvironmentType Environment { get; set; }

        /// <summary>
        /// Enum.GetName returns null for a value with no named member, such as an integer cast to
        /// EnvironmentType; that null is turned into an ArgumentNullException.
        /// </summary>
        public string EnvironmentName => System.Enum.GetName(this.Environment) ?? throw new System.ArgumentNullException(nameof(EnvironmentName));

        public Dictionary<string, string> EnvironmentUrls { get; set; }

        /// <summary>
        /// Throws KeyNotFoundException when there is no entry for the name, and
        /// NullReferenceException if EnvironmentUrls was never set.
        /// </summary>
        public string EnvironmentUrl => this.EnvironmentUrls[this.EnvironmentName];

        public PerformanceClientOptions() { }

        public PerformanceClientOptions(EnvironmentType environment, Dictionary<string, string> environmentUrls)
        {
            this.Environment = environment;
            this.EnvironmentUrls = environmentUrls;
        }

        public static PerformanceClientOptions CreateDefault(IConfiguration configuration)
        {
            PerformanceClientOptions instance = configuration.GetSection(PerformanceClientOptions.ConfigurationKey).Get<PerformanceClientOptions>();

            if (instance == null)
            {
                throw new System.InvalidOperationException(string.Format("Configuration section {0} is missing.", PerformanceClientOptions.ConfigurationKey));
            }

            return instance;
        }
    }
}
