namespace CYTARIX.Data.Trace
{
    /// <summary>
    /// What started the capture of a trace file.
    /// </summary>
    public enum TraceTriggerType : byte
    {
        Manual
    }
}
