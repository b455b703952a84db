/*
 * Lists the role names given to a newly created developer.
 */
namespace CYTARIX.Data.Web.Configuration
{
    public class NewDeveloperSettings
    {
        public string[] Roles { get; set; }
    }
}
