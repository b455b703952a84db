/*
 * Entity for a profiler's memory monitoring switch and threshold, also exposed through
 * IMemoryConfiguration, with creator and deleter audit fields.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using CYTARIX.Data.Base;
using CYTARIX.Data.Base.Attributes;
using CYTARIX.Data.Configuration.Interfaces;

namespace CYTARIX.Data.Profiler
{
    /// <summary>
    /// Memory monitoring of a profiler: on or off, and its threshold.
    /// </summary>
    public class ProfilerMemoryConfiguration : IEntityID, ICreated, IDeleted, IMemoryConfiguration
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [JsonEncrypt]
        public Guid? ID { get; set; }

        public bool Enabled { get; set; }

        /// <summary>
        /// Not nullable, so a row built without a threshold holds 0 rather than null.
        /// </summary>
        public int MemoryThreshold { get; set; }

        [JsonEncrypt]
        public Guid? CreatedByID { get; set; }
        public DateTime? CreatedDate { get; set; }

        [JsonEncrypt]
        public Guid? DeletedByID { get; set; }
        public DateTime? DeletedDate { get; set; }
    }
}
