/*
 * Client-side problem description: the data-layer ProblemDescription plus string keys for itself,
 * its customer, user and reproducibility, and for the users who created, updated and deleted it.
 * It also carries a navigation to the client Customer model.
 */
using CustomerModel = CYTARIX.Client.Model.Customers;

namespace CYTARIX.Client.Model.Incidents
{
    public class ProblemDescription : CYTARIX.Data.Incidents.ProblemDescription, CYTARIX.Data.Base.Client.IEncryptedEntityID, CYTARIX.Data.Base.IEntityID<string>, CYTARIX.Data.Base.Client.IEncryptedCustomerID
    {
        public string ID { get; set; }

        public string CustomerID { get; set; }
        public CustomerModel.Customer Customer { get; set; }

        public string UserID { get; set; }

        public string ReproducibilityID { get; set; }

        public string CreatedByID { get; set; }
        public string UpdatedByID { get; set; }
        public string DeletedByID { get; set; }
    }
}
