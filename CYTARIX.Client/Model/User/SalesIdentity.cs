/*
 * Client sales identity: the data-layer SalesIdentity plus a string Id, a ManagerID, a user roles
 * list, and creator and deleter IDs. It implements IAnonymousIdentity.
 */
using System.Collections.Generic;

using Role = CYTARIX.Client.Model.User.Role;

namespace CYTARIX.Client.Model.User
{
    public class SalesIdentity : CYTARIX.Data.User.SalesIdentity, IAnonymousIdentity
    {
        public string Id { get; set; }

        public string ManagerID { get; set; }

        public IList<Role.UserRole> UserRoles { get; set; }
        public string CreatedByID { get; set; }
        public string DeletedByID { get; set; }
    }
}
