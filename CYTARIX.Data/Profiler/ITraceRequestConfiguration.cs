/*
 * Read-only profiler ID and environment; ApiKeyConfiguration supplies both through settable
 * properties.
 */
using System;

namespace CYTARIX.Data.Profiler
{
    public interface ITraceRequestConfiguration
    {
        Guid ProfilerID { get; }
        string Environment { get; }
    }
}
