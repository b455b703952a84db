/*
 * Client ProblemDescription with string IDs for itself, its customer, its user and its
 * ReproducibilityID, plus CreatedByID, UpdatedByID and DeletedByID audit references.
 */
using System;
using CYTARIX.Data.Base.Client;

namespace CYTARIX.Client.Data.Incidents
{
    public class ProblemDescription
        : global::CYTARIX.Data.Incidents.ProblemDescription, IEncryptedEntityID, IEncryptedCustomerID
    {
        public String ID { get; set; }

        public String CustomerID { get; set; }

        public String UserID { get; set; }

        public String ReproducibilityID { get; set; }

        public String CreatedByID { get; set; }

        public String UpdatedByID { get; set; }

        public String DeletedByID { get; set; }
    }
}
