/*
 * Entity holding one on/off switch for a profiler's default monitoring, with the shared creator
 * and deleter audit fields.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using CYTARIX.Data.Base;
using CYTARIX.Data.Base.Attributes;

namespace CYTARIX.Data.Profiler
{
    /// <summary>
    /// Whether a profiler's default monitoring is on.
    /// </summary>
    public class ProfilerDefaultConfiguration : IEntityID, ICreated, IDeleted
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [JsonEncrypt]
        public Guid? ID { get; set; }

        /// <summary>
        /// A plain bool, so a row built without setting it means off (false).
        /// </summary>
        public bool Enabled { get; set; }

        [JsonEncrypt]
        public Guid? CreatedByID { get; set; }
        public DateTime? CreatedDate { get; set; }

        [JsonEncrypt]
        public Guid? DeletedByID { get; set; }
        public DateTime? DeletedDate { get; set; }
    }
}
