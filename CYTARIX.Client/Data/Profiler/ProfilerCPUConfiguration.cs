/*
 * Client ProfilerCPUConfiguration with string ID, CreatedByID and DeletedByID, and no IEncrypted
 * interfaces.
 */
using System;

namespace CYTARIX.Client.Data.Profiler
{
    public class ProfilerCPUConfiguration
        : global::CYTARIX.Data.Profiler.ProfilerCPUConfiguration
    {
        public String ID { get; set; }

        public String CreatedByID { get; set; }

        public String DeletedByID { get; set; }
    }
}
