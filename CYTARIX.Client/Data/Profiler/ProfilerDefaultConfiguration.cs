/*
 * Client ProfilerDefaultConfiguration with string ID, CreatedByID and DeletedByID, and no
 * IEncrypted interfaces.
 */
using System;

namespace CYTARIX.Client.Data.Profiler
{
    public class ProfilerDefaultConfiguration
        : global::CYTARIX.Data.Profiler.ProfilerDefaultConfiguration
    {
        public String ID { get; set; }

        public String CreatedByID { get; set; }

        public String DeletedByID { get; set; }
    }
}
