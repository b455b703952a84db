/*
 * CPU profiling settings: an Enabled flag, true by default, and an integer threshold.
 */
namespace CYTARIX.Client.Model.Profiler
{
    public class ProfilerCPUConfiguration
    {
        public string ID { get; set; }

        public bool Enabled { get; set; } = true;
        public int CPUThreshold { get; set; }
    }
}
