/*
 * Client model built on the data-layer TraceAnalysis that adds string IDs. It implements the
 * start, complete and encrypted interfaces, so one object can serve as the request body for both
 * StartAnalysis and CompleteAnalysis.
 */
using CYTARIX.Data.Base;
using CYTARIX.Data.Base.Client;
using VELVAVANData = CYTARIX.Data.Analysis;
namespace CYTARIX.Client.Model.Analysis
{
    /// <summary>
    /// Defines an encrypted version of the <see cref="VELVAVANData.TraceAnalysis"/>
    /// </summary>
    public class TraceAnalysis :
        VELVAVANData.TraceAnalysis,
        IEncryptedEntityID,
        IEntityID<string>,
        IStartTraceAnalysis,
        IEncryptedTraceFile,
        IEncryptedCompleteTraceAnalysis,
        IEncryptedCreated,
        IEncryptedCreatedBy,
        ICreatedDate,
        IEncryptedDeleted,
        IEncryptedDeletedBy,
        IDeletedDate
    {
        public string ID { get; set; }
        public string TraceFileID { get; set; }
        public string AnalysisPhaseID { get; set; }
        public bool OverrideNoCauses { get; set; }
        public string AnalystID { get; set; }
        public string CreatedByID { get; set; }
        public string DeletedByID { get; set; }
        #region IEncryptedCompleteTraceAnalysis
        /// <summary>
        /// This explicit implementation forwards to base.ResultMarkdown, so the interface and the
        /// base property share one value.
        /// </summary>
        string IEncryptedCompleteTraceAnalysis.ResultMarkdown
        {
            get => base.ResultMarkdown;
            set => base.ResultMarkdown = value;
        }
        #endregion
    }
}
