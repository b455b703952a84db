/*
 * Client profiler model: the data-layer Profiler plus string keys and navigations for its API key,
 * its customer, and its CPU, memory and default configurations, along with creator and deleter
 * IDs. Each configuration pairs an ID string with an object of the matching Profiler*Configuration
 * type. Nothing here keeps the ID and the object in step.
 */
using Customers = CYTARIX.Client.Model.Customers;
using Api = CYTARIX.Client.Model.Api;

namespace CYTARIX.Client.Model.Profiler
{
    public class Profiler : CYTARIX.Data.Profiler.Profiler, CYTARIX.Data.Base.Client.IEncryptedEntityID, CYTARIX.Data.Base.IEntityID<string>, CYTARIX.Data.Base.Client.IEncryptedCustomerID
    {
        public string ID { get; set; }

        public string ApiKeyID { get; set; }

        public Api.ApiKey ApiKey { get; set; }

        public string CustomerID { get; set; }

        public Customers.Customer Customer { get; set; }

        public string CPUConfigurationID { get; set; }
        public ProfilerCPUConfiguration CPUConfiguration { get; set; }

        public string MemoryConfigurationID { get; set; }
        public ProfilerMemoryConfiguration MemoryConfiguration { get; set; }

        public string DefaultConfigurationID { get; set; }
        public ProfilerDefaultConfiguration DefaultConfiguration { get; set; }

        public string CreatedByID { get; set; }
        public string DeletedByID { get; set; }
    }
}
