/*
 * Entity for one profiler. It is bound to an API key and optionally a customer, points at separate
 * CPU, memory and default configuration rows, and keeps the sampling timings plus creator and
 * deleter audit fields.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using CYTARIX.Data.Api;
using CYTARIX.Data.Base;
using CYTARIX.Data.Base.Attributes;
using CYTARIX.Data.Customers;

namespace CYTARIX.Data.Profiler
{
    /// <summary>
    /// A profiler set up for an API key, with its CPU, memory and default configurations.
    /// </summary>
    public class Profiler : IEntityID, ICustomerID, ICreated, IDeleted
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [JsonEncrypt]
        public Guid? ID { get; set; }

        /// <summary>
        /// ApiKeyID is the only key that is not nullable, so every row carries an API key, while
        /// the customer and the three configuration IDs may be null.
        /// </summary>
        [JsonEncrypt]
        public Guid ApiKeyID { get; set; }
        public ApiKey ApiKey { get; set; }

        [JsonEncrypt]
        public Guid? CustomerID { get; set; }
        public Customer Customer { get; set; }

        [JsonEncrypt]
        public Guid? CPUConfigurationID { get; set; }
        public ProfilerCPUConfiguration CPUConfiguration { get; set; }

        [JsonEncrypt]
        public Guid? MemoryConfigurationID { get; set; }
        public ProfilerMemoryConfiguration MemoryConfiguration { get; set; }

        [JsonEncrypt]
        public Guid? DefaultConfigurationID { get; set; }
        public ProfilerDefaultConfiguration DefaultConfiguration { get; set; }

        /// <summary>
        /// The units differ: this value is in seconds and SampleResetMins is in minutes, so 30 here
        /// means half a minute but 30 there means half an hour.
        /// </summary>
        public double SampleDurationSecs { get; set; }

        public double SampleResetMins { get; set; }

        [JsonEncrypt]
        public Guid? CreatedByID { get; set; }
        public DateTime? CreatedDate { get; set; }

        [JsonEncrypt]
        public Guid? DeletedByID { get; set; }
        public DateTime? DeletedDate { get; set; }
    }
}
