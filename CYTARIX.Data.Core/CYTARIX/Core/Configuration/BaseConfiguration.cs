using System.Data.Common;

namespace CYTARIX.Core.Configuration
{
    /// <summary>
    /// Base of the classes bound from configuration sections.
    /// </summary>
    public abstract class BaseConfiguration
    {
        /// <summary>
        /// Sets each key of the connection string named name to the value that follows it in
        /// keyValues, such as a password kept apart from the string. Keys whose value is null are
        /// left as they are.
        /// </summary>
        public string SubstituteKeys(string name, string connectionString, params string[] keyValues)
        {
            if (string.IsNullOrEmpty(connectionString))
            {
                return connectionString;
            }
            if (keyValues.Length % 2 != 0)
            {
                throw new ArgumentException($"Keys and values for {name} must come in pairs.", nameof(keyValues));
            }

            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            for (int i = 0; i < keyValues.Length; i += 2)
            {
                if (keyValues[i + 1] != null)
                {
                    builder[keyValues[i]] = keyValues[i + 1];
                }
            }
            return builder.ConnectionString;
        }
    }
}
