/*
 * Describes the start of a trace-file analysis: its phase, analyst and time.
 */
using System;

namespace CYTARIX.Client.Model.Analysis
{
    public interface IStartTraceAnalysis : IEncryptedTraceFile
    {
        string AnalysisPhaseID { get; set; }

        string AnalystID { get; set; }

        DateTime StartTime { get; set; }
    }
}
