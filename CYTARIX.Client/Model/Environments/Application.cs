/*
 * Client-side Application model: the data-layer Application plus string ID, CustomerID,
 * CreatedByID and DeletedByID, and a navigation to the client Customer model.
 */
using CustomerModel = CYTARIX.Client.Model.Customers;

namespace CYTARIX.Client.Model.Environments
{
    public class Application : CYTARIX.Data.Environments.Application, CYTARIX.Data.Base.Client.IEncryptedEntityID, CYTARIX.Data.Base.IEntityID<string>, CYTARIX.Data.Base.Client.IEncryptedCustomerID
    {
        public string ID { get; set; }
        public string CustomerID { get; set; }

        public CustomerModel.Customer Customer { get; set; }

        public string CreatedByID { get; set; }
        public string DeletedByID { get; set; }
    }
}
