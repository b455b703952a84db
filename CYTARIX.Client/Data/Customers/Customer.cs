/*
 * Client Customer with string ID, account owner, address and audit references.
 */
using System;

namespace CYTARIX.Client.Data.Customers
{
    public class Customer
        : global::CYTARIX.Data.Customers.Customer
    {
        public String ID { get; set; }

        public String AccountOwnerUserID { get; set; }

        public String AddressID { get; set; }

        /// <summary>
        /// The new modifier hides the inherited Address member with the client Address type from
        /// this namespace.
        /// </summary>
        public new Address Address { get; set; }

        public String CreatedByID { get; set; }

        public String UpdatedByID { get; set; }

        public String DeletedByID { get; set; }
    }
}
