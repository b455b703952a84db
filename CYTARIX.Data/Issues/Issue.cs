/*
 * Entity for a code location (file path, line number and snippet) found while analysing a trace
 * file. It holds release and deployment dates and carries creation and soft-deletion stamps.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using CYTARIX.Data.Analysis;
using CYTARIX.Data.Base;
using CYTARIX.Data.Base.Attributes;
using CYTARIX.Data.Trace;

namespace CYTARIX.Data.Issues
{
    /// <summary>
    /// A code location found by an analysis of a trace file.
    /// </summary>
    public class Issue : IEntityID, ICreated, IDeleted
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [JsonEncrypt]
        public Guid? ID { get; set; }

        /// <summary>
        /// This key and TraceAnalysisID are non-nullable Guids, so every issue must name both a
        /// trace file and an analysis.
        /// </summary>
        [JsonEncrypt]
        public Guid TraceFileID { get; set; }
        public TraceFile TraceFile { get; set; }

        [JsonEncrypt]
        public Guid TraceAnalysisID { get; set; }
        public TraceAnalysis TraceAnalysis { get; set; }

        public string FilePath { get; set; }

        /// <summary>
        /// Being a plain int, an unset line number reads as 0.
        /// </summary>
        public int LineNumber { get; set; }

        public string Snippet { get; set; }

        /// <summary>
        /// The release and deployment dates are nullable and stay null when they are unknown.
        /// </summary>
        public DateTime? ReleaseDate { get; set; }

        public DateTime? DeploymentDate { get; set; }

        [JsonEncrypt]
        public Guid? CreatedByID { get; set; }
        public DateTime? CreatedDate { get; set; }

        [JsonEncrypt]
        public Guid? DeletedByID { get; set; }
        public DateTime? DeletedDate { get; set; }
    }
}
