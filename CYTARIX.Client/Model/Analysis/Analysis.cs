/*
 * Flattens a TraceAnalysis into a display record. It copies the analyst, the times and the phase
 * name, and renders the result Markdown to HTML. When the source, its phase name or its rendered
 * result is missing, the placeholders "Undefined" and "Missing" are used instead.
 */
using System;
using Microsoft.AspNetCore.Html;

namespace CYTARIX.Client.Model.Analysis
{
    public class Analysis
    {
        public string AnalystID { get; set; }

        public string Analyst { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime? EndTime { get; set; }

        public bool IsComplete => EndTime.HasValue;

        public string AnalysisPhase { get; set; }

        public string ResultHtml { get; set; }

        /// <summary>
        /// With a null argument, AnalystID, Analyst and EndTime stay null and StartTime stays
        /// DateTime.MinValue.
        /// </summary>
        public Analysis(TraceAnalysis analysis)
        {
            AnalystID = analysis?.AnalystID;
            AnalysisPhase = "Undefined";
            ResultHtml = "Missing";

            if (analysis != null)
            {
                StartTime = analysis.StartTime;
                EndTime = analysis.EndTime;
                Analyst = analysis.Analyst?.Name;

                if (analysis.AnalysisPhase != null)
                {
                    AnalysisPhase = analysis.AnalysisPhase.Name ?? "Undefined";
                }

                if (!string.IsNullOrEmpty(analysis.ResultMarkdown))
                {
                    HtmlString result = Westwind.AspNetCore.Markdown.Markdown.ParseHtmlString(analysis.ResultMarkdown, false, false, true);

                    // An empty render keeps the "Missing" placeholder rather than storing an empty
                    // string.
                    if (result != null && !string.IsNullOrEmpty(result.Value))
                    {
                        ResultHtml = result.Value;
                    }
                }
            }
        }
    }
}
