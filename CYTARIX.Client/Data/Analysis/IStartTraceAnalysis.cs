/*
 * Adds a phase ID, an analyst ID and a start time to the inherited TraceFileID.
 */
using System;

namespace CYTARIX.Client.Data.Analysis
{
    public interface IStartTraceAnalysis
        : IEncryptedTraceFile
    {
        String AnalysisPhaseID { get; set; }

        String AnalystID { get; set; }

        DateTime StartTime { get; set; }
    }
}
