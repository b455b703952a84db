/*
 * Formats the week date of a trace file's blob container as year, month and day joined by dashes.
 * The BlobContainer navigation must be loaded, or a NullReferenceException follows.
 */
using CYTARIX.Data.Trace;

namespace CYTARIX.Data.Context.Extensions
{
    public static class ModelExtensions
    {
        public static string GetBlobWeekString(this TraceFile traceFile)
        {
            return traceFile.BlobContainer.ContainerWeek.ToString("yyyy-MM-dd");
        }
    }
}
