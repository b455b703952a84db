/*
 * Extends the trace-file reference with the data of a completed analysis, where validation that
 * reads the Required attribute reports its message if the Markdown result is missing.
 */
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace CYTARIX.Client.Model.Analysis
{
    public interface IEncryptedCompleteTraceAnalysis : IEncryptedTraceFile
    {
        string AnalysisPhaseID { get; set; }

        bool OverrideNoCauses { get; set; }

        [Required(ErrorMessage = "Result Markdown not provided, it is required.")]
        string ResultMarkdown { get; set; }
    }
}
