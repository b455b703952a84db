/*
 * Client ProfilerMemoryConfiguration with string ID, CreatedByID and DeletedByID, and no
 * IEncrypted interfaces.
 */
using System;

namespace CYTARIX.Client.Data.Profiler
{
    public class ProfilerMemoryConfiguration
        : global::CYTARIX.Data.Profiler.ProfilerMemoryConfiguration
    {
        public String ID { get; set; }

        public String CreatedByID { get; set; }

        public String DeletedByID { get; set; }
    }
}
