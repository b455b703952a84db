/*
 * Client ContactVerification with string ID, CustomerID, CreatedByID and DeletedByID, and no
 * IEncrypted interfaces.
 */
using System;

namespace CYTARIX.Client.Data.Customers
{
    public class ContactVerification
        : global::CYTARIX.Data.Customers.ContactVerification
    {
        public String ID { get; set; }

        public String CustomerID { get; set; }

        public String CreatedByID { get; set; }

        public String DeletedByID { get; set; }
    }
}
