/*
 * Client TraceEscalation with string IDs for itself, its trace and its urgency, and the escalating
 * user as a string.
 */
using System;
using CYTARIX.Data.Base.Client;

namespace CYTARIX.Client.Data.Trace
{
    public class TraceEscalation
        : global::CYTARIX.Data.Trace.TraceEscalation, IEncryptedEntityID
    {
        public String ID { get; set; }

        public String TraceID { get; set; }

        public String UrgencyID { get; set; }

        public String UserEscalating { get; set; }
    }
}
