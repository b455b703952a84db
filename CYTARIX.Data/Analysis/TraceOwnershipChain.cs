using System;
using System.ComponentModel.DataAnnotations.Schema;
using CYTARIX.Data.Base;
using CYTARIX.Data.Base.Attributes;
using CYTARIX.Data.Trace;
using CYTARIX.Data.User;

namespace CYTARIX.Data.Analysis
{
    /// <summary>
    /// One link in the chain of analysts owning a trace file, each until OwnershipExpiration.
    /// </summary>
    public class TraceOwnershipChain : IEntityID, ISequential
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [JsonEncrypt]
        public Guid? ID { get; set; }

        [JsonEncrypt]
        public Guid TraceFileID { get; set; }
        public TraceFile TraceFile { get; set; }

        [JsonEncrypt]
        public Guid AnalystID { get; set; }
        public AnalystIdentity Analyst { get; set; }

        public DateTime? OwnershipExpiration { get; set; }

        public int? Sequence { get; set; }
    }
}
