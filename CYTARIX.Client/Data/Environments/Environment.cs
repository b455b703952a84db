/*
 * Client Environment with string ID, CustomerID, CreatedByID and DeletedByID, declaring the two
 * IEncrypted interfaces.
 */
using System;
using CYTARIX.Data.Base.Client;

namespace CYTARIX.Client.Data.Environments
{
    public class Environment
        : global::CYTARIX.Data.Environments.Environment, IEncryptedEntityID, IEncryptedCustomerID
    {
        public String ID { get; set; }

        public String CustomerID { get; set; }

        public String CreatedByID { get; set; }

        public String DeletedByID { get; set; }
    }
}
