using CYTARIX.Data.Configuration.Interfaces;

namespace CYTARIX.Data.Configuration
{
    /// <summary>
    /// Sampling settings a profiler reads for its API key.
    /// </summary>
    public class ProfilerConfiguration : IProfilerConfiguration
    {
        public double SampleResetSecs { get; set; }
        public double SampleDurationSecs { get; set; }
    }
}
