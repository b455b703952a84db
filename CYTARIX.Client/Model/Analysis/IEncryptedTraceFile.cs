
/*
 * Holds the trace file ID that both analysis contracts inherit.
 */
namespace CYTARIX.Client.Model.Analysis
{
    public interface IEncryptedTraceFile
    {
        string TraceFileID { get; set; }
    }
}
