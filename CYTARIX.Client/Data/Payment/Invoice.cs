/*
 * Client Invoice with string ID, a billing address reference, and CreatedByID and DeletedByID
 * audit fields.
 */
using System;
using System.Text.Json.Serialization;

namespace CYTARIX.Client.Data.Payment
{
    public class Invoice
        : global::CYTARIX.Data.Payment.Invoice
    {
        public String ID { get; set; }

        public String BillingAddressID { get; set; }

        public String CreatedByID { get; set; }

        public String DeletedByID { get; set; }
    }
}
