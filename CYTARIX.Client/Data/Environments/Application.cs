/*
 * Client Application with string ID, CustomerID, a MachineID reference and CreatedByID and
 * DeletedByID audit fields.
 */
using System;
using CYTARIX.Data.Base.Client;

namespace CYTARIX.Client.Data.Environments
{
    public class Application
        : global::CYTARIX.Data.Environments.Application, IEncryptedEntityID, IEncryptedCustomerID
    {
        public String ID { get; set; }

        public String CustomerID { get; set; }

        public String MachineID { get; set; }

        public String CreatedByID { get; set; }

        public String DeletedByID { get; set; }
    }
}
