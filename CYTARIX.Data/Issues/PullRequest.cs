/*
 * Entity for a pull request tied to one trace file, holding its link, fix count, submission and
 * deployment dates, and who created or deleted it.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using CYTARIX.Data.Base;
using CYTARIX.Data.Base.Attributes;
using CYTARIX.Data.Trace;

namespace CYTARIX.Data.Issues
{
    /// <summary>
    /// A pull request submitted with fixes for a trace file.
    /// </summary>
    public class PullRequest : IEntityID, ICreated, IDeleted
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [JsonEncrypt]
        public Guid? ID { get; set; }

        /// <summary>
        /// TraceFileID is not nullable, unlike the other IDs here, so a row always carries a trace
        /// file key; TraceFile is its navigation.
        /// </summary>
        [JsonEncrypt]
        public Guid TraceFileID { get; set; }
        public TraceFile TraceFile { get; set; }

        public string Url { get; set; }

        public int? FixCount { get; set; }

        public DateTime? SubmissionDate { get; set; }

        public DateTime? DeploymentDate { get; set; }

        [JsonEncrypt]
        public Guid? CreatedByID { get; set; }
        public DateTime? CreatedDate { get; set; }

        [JsonEncrypt]
        public Guid? DeletedByID { get; set; }
        public DateTime? DeletedDate { get; set; }
    }
}
