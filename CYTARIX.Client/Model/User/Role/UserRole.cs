/*
 * Links a client AnonymousIdentity user to an ApplicationRole, with its own Id and a CreatedByID.
 */
namespace CYTARIX.Client.Model.User.Role
{
    public class UserRole : CYTARIX.Data.User.UserRole
    {
        public string Id { get; set; }

        public AnonymousIdentity User { get; set; }
        public ApplicationRole Role { get; set; }
        public string CreatedByID { get; set; }
    }
}
