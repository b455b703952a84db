/*
 * Same shape as CustomerContact: string IDs for the contact, its customer, StatusID and HelpID,
 * and its created, updated and deleted audit fields, with the same two IEncrypted interfaces.
 */
using System;
using CYTARIX.Data.Base.Client;

namespace CYTARIX.Client.Data.Customers
{
    public class EnterpriseContact
        : global::CYTARIX.Data.Customers.EnterpriseContact, IEncryptedEntityID, IEncryptedCustomerID
    {
        public String ID { get; set; }

        public String CustomerID { get; set; }

        public String StatusID { get; set; }

        public String HelpID { get; set; }

        public String CreatedByID { get; set; }

        public String UpdatedByID { get; set; }

        public String DeletedByID { get; set; }
    }
}
