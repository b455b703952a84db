/*
 * Resolves the base URL for the configured environment. It checks the options, the environment
 * name, the URL map and the map entry in the constructor, so a bad setup fails at construction
 * rather than on the first call.
 */
using CYTARIX.Client.Registration;
using System;

namespace CYTARIX.Client.Factories
{
    /// <summary>
    /// Responsible for providing the current Url for Development, Staging or Production.
    /// </summary>
    public class UrlFactory
    {
        private readonly PerformanceClientOptions _performanceClientOption;
        private readonly string _environmentType;
        /// <summary>
        /// Looked up on every access, so entries changed in EnvironmentUrls after construction are
        /// seen, but a removed entry throws KeyNotFoundException.
        /// </summary>
        private string _environmentUrl => _performanceClientOption.EnvironmentUrls[_environmentType];

        public UrlFactory(PerformanceClientOptions performanceClientOption)
        {
            if (performanceClientOption == null)
            {
                // The parameter name reported is the type name "PerformanceClientOptions", not the
                // argument name.
                throw new ArgumentNullException(nameof(PerformanceClientOptions));
            }

            _performanceClientOption = performanceClientOption;
            // The dictionary key is the text form of Environment, so the keys in EnvironmentUrls
            // must match that text exactly.
            _environmentType = _performanceClientOption.Environment.ToString();

            if (string.IsNullOrWhiteSpace(_environmentType))
            {
                throw new ArgumentNullException(nameof(PerformanceClientOptions.Environment));
            }

            if (_performanceClientOption.EnvironmentUrls == null)
            {
                throw new ArgumentNullException(nameof(PerformanceClientOptions.EnvironmentUrls));
            }

            // Checked last, after the null check on EnvironmentUrls, so this lookup cannot hit a
            // null dictionary.
            if (!_performanceClientOption.EnvironmentUrls.ContainsKey(_environmentType))
            {
                throw new InvalidOperationException($"Environment {_environmentType} does not have EnvironmentUrl defined.");
            }
        }

        /// <summary>
        /// Gets the url based on the current environment.
        /// </summary>
        /// <returns></returns>
        public string GetUrl()
        {
            return _environmentUrl;
        }
    }
}
