/*
 * Client user identity: the data-layer UserIdentity plus a string Id, a customer key and
 * navigation, user roles, TimezoneID, Name and DeletedByID. It implements IAnonymousIdentity.
 */
using System.Collections.Generic;

using Customers = CYTARIX.Client.Model.Customers;
using Role = CYTARIX.Client.Model.User.Role;

namespace CYTARIX.Client.Model.User
{
    public class UserIdentity : CYTARIX.Data.User.UserIdentity, IAnonymousIdentity
    {
        public string Id { get; set; }

        public string CustomerID { get; set; }
        public Customers.Customer Customer { get; set; }

        public IList<Role.UserRole> UserRoles { get; set; }
        public string TimezoneID { get; set; }

        public string Name { get; set; }
        public string DeletedByID { get; set; }
    }
}
