using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.AspNetCore.Html;

using Westwind.AspNetCore.Markdown;

namespace CYTARIX.Client.Data.Analysis
{
    /// <summary>
    /// Summary of the analyses of one trace, flagging whether the last phase has not yet been
    /// covered.
    /// </summary>
    public class AnalysisReport
    {
        public readonly Boolean IsPartialReport;

        public readonly List<Analysis> Analysis;

        public AnalysisReport(List<TraceAnalysis> analyses, Int32 maxAnalysisSequence)
        {
            // The report is partial if any analysis is null or has no EndTime yet, or if no analysis
            // has reached the phase whose Sequence equals maxAnalysisSequence. A null entry or a
            // null phase counts as not reaching it.
            this.IsPartialReport = analyses.Any(a => a?.EndTime == null) || !analyses.Any(a => a?.AnalysisPhase?.Sequence == maxAnalysisSequence);

            this.Analysis = analyses.Select(a => new Analysis(a)).ToList();
        }
    }

    /// <summary>
    /// Display form of one trace analysis. A null input yields the placeholders "Undefined" and
    /// "Missing".
    /// </summary>
    public class Analysis
    {
        public String AnalystID { get; set; }

        public String Analyst { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime? EndTime { get; set; }

        /// <summary>
        /// This is true exactly when EndTime has a value, as EndTime stays null until the analysis
        /// is done.
        /// </summary>
        public Boolean IsComplete => this.EndTime.HasValue;

        public String AnalysisPhase { get; set; }

        public String ResultHtml { get; set; }

        public Analysis(TraceAnalysis analysis)
        {
            // This holds the analyst's key, and it is null when the analysis is null.
            this.AnalystID = analysis?.AnalystID;

            this.AnalysisPhase = "Undefined";
            this.ResultHtml = "Missing";

            if (analysis != null)
            {
                this.StartTime = analysis.StartTime;
                this.EndTime = analysis.EndTime;
                this.Analyst = analysis.Analyst?.Name;

                if (analysis.AnalysisPhase != null)
                {
                    this.AnalysisPhase = analysis.AnalysisPhase.Name ?? "Undefined";
                }

                // Empty Markdown leaves the "Missing" placeholder in place.
                if(!String.IsNullOrEmpty(analysis.ResultMarkdown))
                {
                    HtmlString result = Markdown.ParseHtmlString(analysis.ResultMarkdown, false, false, true);

                    // A null or empty render also keeps the placeholder.
                    if (result != null && !String.IsNullOrEmpty(result.Value))
                    {
                        this.ResultHtml = result.Value;
                    }
                }
            }
        }
    }

}
