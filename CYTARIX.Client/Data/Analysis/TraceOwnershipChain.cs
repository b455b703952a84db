/*
 * Client TraceOwnershipChain holding string IDs for itself, its trace file and its analyst.
 */
using System;
using CYTARIX.Data.Base.Client;

namespace CYTARIX.Client.Data.Analysis
{
    public class TraceOwnershipChain
        : global::CYTARIX.Data.Analysis.TraceOwnershipChain, IEncryptedEntityID
    {
        public String ID { get; set; }

        public String TraceFileID { get; set; }

        public String AnalystID { get; set; }
    }
}
