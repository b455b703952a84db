/*
 * Client anonymous identity: the data-layer type plus a string Id, a user roles list and
 * DeletedByID. It implements IAnonymousIdentity.
 */
using System.Collections.Generic;

using Role = CYTARIX.Client.Model.User.Role;

namespace CYTARIX.Client.Model.User
{
    public class AnonymousIdentity : CYTARIX.Data.User.AnonymousIdentity, IAnonymousIdentity
    {
        public string Id { get; set; }

        public IList<Role.UserRole> UserRoles { get; set; }
        public string DeletedByID { get; set; }
    }
}
