namespace CYTARIX.Data.Trace
{
    /// <summary>
    /// How the captured trace file was produced.
    /// </summary>
    public enum TraceFileType : byte
    {
        Rollover
    }
}
