/*
 * Client form of the shared AnalysisPhase, adding string ID, CreatedByID and DeletedByID alongside
 * the IEncrypted marker interfaces.
 */
using System;
using CYTARIX.Data.Base.Client;

namespace CYTARIX.Client.Data.Analysis
{
    public class AnalysisPhase
        : global::CYTARIX.Data.Analysis.AnalysisPhase, IEncryptedEntityID, IEncryptedCreated, IEncryptedCreatedBy, IEncryptedDeleted, IEncryptedDeletedBy
    {
        public String ID { get; set; }

        public String CreatedByID { get; set; }

        public String DeletedByID { get; set; }
    }
}
