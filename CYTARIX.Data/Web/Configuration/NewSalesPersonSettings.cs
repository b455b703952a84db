/*
 * Lists the role names given to a newly created sales person.
 */
namespace CYTARIX.Data.Web.Configuration
{
    public class NewSalesPersonSettings
    {
        public string[] Roles { get; set; }
    }
}
