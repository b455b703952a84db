using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace CYTARIX.Client.Model.Analysis
{
	public class AnalysisReport
	{
		public readonly bool IsPartialReport;

		public readonly List<Analysis> Analysis;

		/// <summary>
		/// maxAnalysisSequence is compared with each phase's Sequence; null entries and null phases
		/// never match it.
		/// </summary>
		public AnalysisReport(List<TraceAnalysis> analyses, int maxAnalysisSequence)
		{
			// True when any entry is null or has no EndTime yet, or when no entry reaches the given
			// sequence, including for an empty list.
			IsPartialReport = analyses.Any(a => a?.EndTime == null) || !analyses.Any(a => a?.AnalysisPhase?.Sequence == maxAnalysisSequence);

            // Each entry, null included, is wrapped, so the count always matches the input.
            this.Analysis = analyses.Select(a => new Analysis(a)).ToList();
        }

		/// <summary>
		/// Used when a report is read back from its JSON form.
		/// </summary>
		[JsonConstructor]
		public AnalysisReport(bool isPartialReport, List<Analysis> analysis)
		{
			IsPartialReport = isPartialReport;
			this.Analysis = analysis;
		}
    }
}
