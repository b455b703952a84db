/*
 * Client ContactKnowledgeMilestone carrying string ID, CustomerID and CreatedByID, and declaring
 * the IEncryptedEntityID and IEncryptedCustomerID interfaces.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using CYTARIX.Data.Base;
using CYTARIX.Data.Base.Client;

namespace CYTARIX.Client.Data.Customers
{
    public class ContactKnowledgeMilestone
        : global::CYTARIX.Data.Customers.ContactKnowledgeMilestone, IEncryptedEntityID, IEncryptedCustomerID
    {
        public String ID { get; set; }

        public String CustomerID { get; set; }

        public String CreatedByID { get; set; }
    }
}
