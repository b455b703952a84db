/*
 * Client TraceFile holding string IDs for its profiler, environment, customer, blob container,
 * trigger type, default urgency and owner, plus its created and deleted audit fields, and
 * declaring IEncryptedEntityID.
 */
using System;
using CYTARIX.Data.Base.Client;

namespace CYTARIX.Client.Data.Trace
{
    public class TraceFile
        : global::CYTARIX.Data.Trace.TraceFile, IEncryptedEntityID
    {
        public String ID { get; set; }

        public String ProfilerID { get; set; }

        public String EnvironmentID { get; set; }

        public String CustomerID { get; set; }

        public String BlobContainerID { get; set; }

        public String TriggerTypeID { get; set; }

        public String DefaultUrgencyID { get; set; }

        public String OwnerID { get; set; }

        public String CreatedByID { get; set; }

        public String DeletedByID { get; set; }
    }
}
