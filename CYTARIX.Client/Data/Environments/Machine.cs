/*
 * Client Machine with string ID, CustomerID and created and deleted audit IDs, under both
 * IEncrypted interfaces.
 */
using System;
using CYTARIX.Data.Base.Client;

namespace CYTARIX.Client.Data.Environments
{
    public class Machine
        : global::CYTARIX.Data.Environments.Machine, IEncryptedEntityID, IEncryptedCustomerID
    {
        public String ID { get; set; }

        public String CustomerID { get; set; }

        public String CreatedByID { get; set; }

        public String DeletedByID { get; set; }
    }
}
