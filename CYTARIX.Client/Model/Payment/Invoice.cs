/*
 * Client invoice: the data-layer Invoice plus string IDs for itself, its billing address, creator
 * and deleter.
 */
namespace CYTARIX.Client.Model.Payment
{
    public class Invoice : CYTARIX.Data.Payment.Invoice
    {
        public string ID { get; set; }
        public string BillingAddressID { get; set; }

        public string CreatedByID { get; set; }
        public string DeletedByID { get; set; }
    }
}
