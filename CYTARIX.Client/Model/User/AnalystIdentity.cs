/*
 * Client analyst identity: the data-layer AnalystIdentity plus a string Id, an analyst level key
 * and navigation, a user roles list, and creator and deleter IDs. It implements
 * IAnonymousIdentity.
 */
using System.Collections.Generic;

using Role = CYTARIX.Client.Model.User.Role;

namespace CYTARIX.Client.Model.User
{
    public class AnalystIdentity : CYTARIX.Data.User.AnalystIdentity, IAnonymousIdentity
    {
        public string Id { get; set; }

        public string AnalystLevelID { get; set; }
        public CYTARIX.Client.Model.Meta.AnalystLevel AnalystLevel { get; set; }

        public IList<Role.UserRole> UserRoles { get; set; }
        public string CreatedByID { get; set; }
        public string DeletedByID { get; set; }
    }
}
