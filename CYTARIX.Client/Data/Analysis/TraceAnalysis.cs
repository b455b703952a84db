/*
 * Client TraceAnalysis that implements both IStartTraceAnalysis and
 * IEncryptedCompleteTraceAnalysis, so one object serves starting and completing an analysis.
 */
using System;
using CYTARIX.Data.Base.Client;

namespace CYTARIX.Client.Data.Analysis
{
    public class TraceAnalysis
        : global::CYTARIX.Data.Analysis.TraceAnalysis, IEncryptedEntityID, IStartTraceAnalysis, IEncryptedCompleteTraceAnalysis, IEncryptedCreated, IEncryptedCreatedBy, IEncryptedDeleted, IEncryptedDeletedBy
    {
        public String ID { get; set; }

        public String TraceFileID { get; set; }

        public String AnalysisPhaseID { get; set; }

        public Boolean OverrideNoCauses { get; set; }

        public String AnalystID { get; set; }

        public String CreatedByID { get; set; }

        public String DeletedByID { get; set; }

        /// <summary>
        /// This explicit implementation routes the interface's required ResultMarkdown to the
        /// inherited base property, so both names share one value.
        /// </summary>
        String IEncryptedCompleteTraceAnalysis.ResultMarkdown { get => base.ResultMarkdown; set => base.ResultMarkdown = value; }
    }
}
