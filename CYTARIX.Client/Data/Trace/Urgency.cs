/*
 * Client Urgency that adds a string ID under IEncryptedEntityID.
 */
using System;
using CYTARIX.Data.Base.Client;

namespace CYTARIX.Client.Data.Trace
{
    public class Urgency
        : global::CYTARIX.Data.Trace.Urgency, IEncryptedEntityID
    {
        public String ID { get; set; }
    }
}
