namespace CYTARIX.Data.Configuration
{
    /// <summary>
    /// What a profiler starts with for one application and environment: its profiler, the
    /// environment and the API key to sign in with.
    /// </summary>
    public class BootstrapConfiguration : ApiKeyConfiguration
    {
    }
}
