using System;
using CYTARIX.Data.Base.Attributes;
using CYTARIX.Data.Trace;

namespace CYTARIX.Data.Configuration
{
    /// <summary>
    /// Request body that starts the upload of a trace file captured on a machine.
    /// </summary>
    public class StartTraceRequest : ICreateTraceFile
    {
        [JsonEncrypt]
        public Guid? MachineID { get; set; }
        public DateTime StartTime { get; set; }
        public TraceFileType FileType { get; set; }
        public string FileName { get; set; }
        public TraceTriggerType TriggerType { get; set; }
        public decimal? TriggerAverageValue { get; set; }
        public string TriggerValues { get; set; }
    }
}
