namespace CYTARIX.Data.Trace
{
    /// <summary>
    /// Upload state of a trace file.
    /// </summary>
    public enum TraceFileStatus : short
    {
        NotUploaded,
        Uploaded
    }
}
