namespace CYTARIX.Data.Configuration
{
    /// <summary>
    /// The API key credentials a profiler signs in with.
    /// </summary>
    public interface IApiKeyConfiguration
    {
        string KeyID { get; set; }
        string Secret { get; set; }
    }
}
