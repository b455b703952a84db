/*
 * Declares two profiler timing settings in seconds, as doubles so fractional seconds are possible.
 */
namespace CYTARIX.Data.Configuration.Interfaces
{
    public interface IProfilerConfiguration
    {
        double SampleResetSecs { get; set; }
        double SampleDurationSecs { get; set; }
    }
}
