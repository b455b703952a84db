/*
 * Client developer identity: the data-layer DeveloperIdentity plus a string Id, a customer key and
 * navigation, a user roles list, and creator and deleter IDs. It implements IAnonymousIdentity.
 */
using System.Collections.Generic;

using Customers = CYTARIX.Client.Model.Customers;
using Role = CYTARIX.Client.Model.User.Role;

namespace CYTARIX.Client.Model.User
{
    public class DeveloperIdentity : CYTARIX.Data.User.DeveloperIdentity, IAnonymousIdentity
    {
        public string Id { get; set; }

        public string CustomerID { get; set; }
        public Customers.Customer Customer { get; set; }

        public IList<Role.UserRole> UserRoles { get; set; }
        public string CreatedByID { get; set; }
        public string DeletedByID { get; set; }
    }
}
