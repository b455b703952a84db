using System;

namespace CYTARIX.Data.Trace
{
    /// <summary>
    /// What a profiler reports about a captured trace file when it starts the upload.
    /// </summary>
    public interface ICreateTraceFile
    {
        DateTime StartTime { get; set; }
        TraceFileType FileType { get; set; }
        string FileName { get; set; }
        TraceTriggerType TriggerType { get; set; }
        decimal? TriggerAverageValue { get; set; }
        string TriggerValues { get; set; }
    }
}
