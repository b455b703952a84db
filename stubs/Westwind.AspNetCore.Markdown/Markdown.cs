// Stands in for Westwind.AspNetCore.Markdown: a small replacement, built on Markdig, for a Markdown library not available here.
using System.Collections.Concurrent;
using Markdig;
using Microsoft.AspNetCore.Html;

namespace Westwind.AspNetCore.Markdown
{
    /// <summary>
    /// Renders Markdown to HTML for Razor output.
    /// </summary>
    public static class Markdown
    {
        /// <summary>
        /// One pipeline for each combination of options, built on first use.
        /// </summary>
        private static readonly ConcurrentDictionary<(bool sanitizeHtml, bool usePragmaLines), MarkdownPipeline> Pipelines = new();

        /// <summary>
        /// Renders markdown as HTML. sanitizeHtml escapes raw HTML in the text instead of passing it
        /// through; usePragmaLines adds line-number ids to the blocks; forceReload builds the
        /// pipeline again instead of using the one already built.
        /// </summary>
        public static HtmlString ParseHtmlString(string markdown, bool sanitizeHtml = false, bool usePragmaLines = false, bool forceReload = false)
        {
            var key = (sanitizeHtml, usePragmaLines);
            if (forceReload || !Pipelines.TryGetValue(key, out var pipeline))
            {
                pipeline = BuildPipeline(sanitizeHtml, usePragmaLines);
                Pipelines[key] = pipeline;
            }

            return new HtmlString(global::Markdig.Markdown.ToHtml(markdown ?? string.Empty, pipeline));
        }

        private static MarkdownPipeline BuildPipeline(bool sanitizeHtml, bool usePragmaLines)
        {
            var builder = new MarkdownPipelineBuilder().UseAdvancedExtensions();
            if (sanitizeHtml)
            {
                builder.DisableHtml();
            }

            if (usePragmaLines)
            {
                builder.UsePragmaLines();
            }

            return builder.Build();
        }
    }
}
