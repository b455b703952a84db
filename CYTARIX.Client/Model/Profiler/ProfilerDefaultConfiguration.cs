/*
 * Default profiler settings: an ID and an Enabled flag, which starts true.
 */
namespace CYTARIX.Client.Model.Profiler
{
    public class ProfilerDefaultConfiguration
    {
        public string ID { get; set; }

        public bool Enabled { get; set; } = true;
    }
}
