/*
 * Client blob container model: the data-layer BlobContainer plus a string ID, a CustomerID and a
 * navigation to the client Customer.
 */
using Customers = CYTARIX.Client.Model.Customers;

namespace CYTARIX.Client.Model.Trace
{
    public class BlobContainer : CYTARIX.Data.Trace.BlobContainer, CYTARIX.Data.Base.Client.IEncryptedEntityID, CYTARIX.Data.Base.IEntityID<string>, CYTARIX.Data.Base.Client.IEncryptedCustomerID
    {
        public string ID { get; set; }
        public string CustomerID { get; set; }

        public Customers.Customer Customer { get; set; }
    }
}
