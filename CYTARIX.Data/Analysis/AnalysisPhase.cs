using System;
using System.ComponentModel.DataAnnotations.Schema;
using CYTARIX.Data.Base;
using CYTARIX.Data.Base.Attributes;

namespace CYTARIX.Data.Analysis
{
    /// <summary>
    /// One step of a trace analysis, ordered by Sequence; stored in the AnalystPhase table.
    /// </summary>
    public class AnalysisPhase : IEntityID, IEntityName, ISequential, ICreated, IDeleted
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [JsonEncrypt]
        public Guid? ID { get; set; }

        public string Name { get; set; }

        public int? Sequence { get; set; }

        /// <summary>
        /// Whether time spent in this phase is tracked.
        /// </summary>
        public bool Tracked { get; set; }

        [JsonEncrypt]
        public Guid? CreatedByID { get; set; }
        public DateTime? CreatedDate { get; set; }

        [JsonEncrypt]
        public Guid? DeletedByID { get; set; }
        public DateTime? DeletedDate { get; set; }
    }
}
