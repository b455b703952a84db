/*
 * Client ApplicationRole: the data-layer role plus a string Id.
 */
namespace CYTARIX.Client.Model.User.Role
{
    public class ApplicationRole : CYTARIX.Data.User.ApplicationRole
    {
        public string Id { get; set; }
    }
}
