/*
 * Client Profiler holding string IDs for its environment and customer and for its CPU, memory and
 * default configurations, plus an ApiKey string and its created and deleted audit IDs.
 */
using System;
using CYTARIX.Data.Base.Client;

namespace CYTARIX.Client.Data.Profiler
{
    public class Profiler
        : global::CYTARIX.Data.Profiler.Profiler, IEncryptedEntityID, IEncryptedCustomerID
    {
        public String ID { get; set; }

        public String EnvironmentID { get; set; }

        public String CustomerID { get; set; }

        public String CPUConfigurationID { get; set; }

        public String MemoryConfigurationID { get; set; }

        public String DefaultConfigurationID { get; set; }

        public String ApiKey { get; set; }

        public String CreatedByID { get; set; }

        public String DeletedByID { get; set; }
    }
}
