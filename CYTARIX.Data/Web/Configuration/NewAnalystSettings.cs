/*
 * Lists the role names given to a newly created analyst.
 */
namespace CYTARIX.Data.Web.Configuration
{
    public class NewAnalystSettings
    {
        public string[] Roles { get; set; }
    }
}
