/*
 * Holds the default password value used for newly created users.
 */
namespace CYTARIX.Data.Web.Configuration
{
    public class NewUserSettings
    {
        public string DefaultPassword { get; set; }
    }
}
