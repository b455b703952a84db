/*
 * Client Address adding a string ID and CreatedByID, UpdatedByID and DeletedByID references.
 */
using System;

namespace CYTARIX.Client.Data.Customers
{
    public class Address
        : global::CYTARIX.Data.Customers.Address
    {
        public String ID { get; set; }

        public String CreatedByID { get; set; }

        public String UpdatedByID { get; set; }

        public String DeletedByID { get; set; }
    }
}
