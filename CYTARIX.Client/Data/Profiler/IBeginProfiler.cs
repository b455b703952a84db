/*
 * Uses new to redeclare the base IBeginProfiler's environment, machine and application IDs as
 * strings, each tagged with JsonEncryptAttribute.
 */
using System;

namespace CYTARIX.Client.Data.Profiler
{
    public interface IBeginProfiler
        : global::CYTARIX.Data.Profiler.IBeginProfiler
    {
        [CYTARIX.Data.Base.Attributes.JsonEncryptAttribute]
        new String EnvironmentID { get; set; }

        [CYTARIX.Data.Base.Attributes.JsonEncryptAttribute]
        new String MachineID { get; set; }

        [CYTARIX.Data.Base.Attributes.JsonEncryptAttribute]
        new String ApplicationID { get; set; }
    }
}
