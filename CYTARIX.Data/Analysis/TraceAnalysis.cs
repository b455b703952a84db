using System;
using System.ComponentModel.DataAnnotations.Schema;
using CYTARIX.Data.Base;
using CYTARIX.Data.Base.Attributes;
using CYTARIX.Data.Trace;
using CYTARIX.Data.User;

namespace CYTARIX.Data.Analysis
{
    /// <summary>
    /// An analyst's work on one trace file in one phase; EndTime stays null until it is done.
    /// </summary>
    public class TraceAnalysis : IEntityID, ICreated, IDeleted
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [JsonEncrypt]
        public Guid? ID { get; set; }

        [JsonEncrypt]
        public Guid TraceFileID { get; set; }
        public TraceFile TraceFile { get; set; }

        [JsonEncrypt]
        public Guid AnalysisPhaseID { get; set; }
        public AnalysisPhase AnalysisPhase { get; set; }

        [JsonEncrypt]
        public Guid AnalystID { get; set; }
        public AnalystIdentity Analyst { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime? EndTime { get; set; }

        public int AnalysisMins { get; set; }

        /// <summary>
        /// The result, written in Markdown.
        /// </summary>
        public string ResultMarkdown { get; set; }

        [JsonEncrypt]
        public Guid? CreatedByID { get; set; }
        public DateTime? CreatedDate { get; set; }

        [JsonEncrypt]
        public Guid? DeletedByID { get; set; }
        public DateTime? DeletedDate { get; set; }
    }
}
