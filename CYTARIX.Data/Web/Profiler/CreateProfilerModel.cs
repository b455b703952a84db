/*
 * Request creating a profiler for an application and environment, with CPU and memory thresholds
 * and a default-enabled flag, all required. Newtonsoft names the CPU field "cpuThreshold".
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace CYTARIX.Data.Web.Profiler;
public class CreateProfilerModel
{
    [Required] public string ApplicationName { get; set; }

    [Required] public string EnvironmentName { get; set; }

    [JsonProperty("cpuThreshold")]
    [Required]
    public int? CPUThreshold { get; set; }

    [Required] public int? MemoryThreshold { get; set; }

    [Required] public bool? DefaultEnabled { get; set; }

    /// <summary>
    /// Neither sample setting is required and neither is nullable, so both read 0 when omitted.
    /// </summary>
    public double SampleDurationSecs { get; set; }

    public double SampleResetMins { get; set; }
}
