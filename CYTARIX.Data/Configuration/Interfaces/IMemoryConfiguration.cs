/*
 * Declares settings that switch a memory feature on or off and hold its integer threshold.
 */
namespace CYTARIX.Data.Configuration.Interfaces
{
    public interface IMemoryConfiguration
    {
        bool Enabled { get; set; }
        int MemoryThreshold { get; set; }
    }
}
