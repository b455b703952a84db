/*
 * Client ApiKey that links a key to its customer, its environment and its list of ApiSession
 * records.
 */
using System.Collections.Generic;
using CYTARIX.Client.Data.Customers;
using CYTARIX.Client.Data.Environments;
using CYTARIX.Data.Base.Client;

namespace CYTARIX.Client.Data.Api
{
    public class ApiKey
        : global::CYTARIX.Data.Api.ApiKey, IEncryptedEntityID, IEncryptedCustomerID
    {
        /// <summary>
        /// The new modifier hides the base members named ID, CustomerID and EnvironmentID with
        /// string properties.
        /// </summary>
        public new string ID { get; set; }

        public new string CustomerID { get; set; }

        public Customer Customer { get; set; }

        public new string EnvironmentID { get; set; }

        public Environments.Environment Environment { get; set; }

        public List<ApiSession> Sessions { get; set; }
    }
}
