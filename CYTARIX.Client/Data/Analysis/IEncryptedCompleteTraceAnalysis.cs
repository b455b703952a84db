/*
 * Extends IEncryptedTraceFile with a phase ID, an OverrideNoCauses flag and a ResultMarkdown
 * marked [Required] with its own error message.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace CYTARIX.Client.Data.Analysis
{
    public interface IEncryptedCompleteTraceAnalysis : IEncryptedTraceFile
    {
        String AnalysisPhaseID { get; set; }

        Boolean OverrideNoCauses { get; set; }

        [Required(ErrorMessage = "Result Markdown not provided, it is required.")]
        new String ResultMarkdown { get; set; }
    }
}
