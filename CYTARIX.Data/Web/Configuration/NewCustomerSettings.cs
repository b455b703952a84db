/*
 * Lists the role names given to a newly created customer.
 */
namespace CYTARIX.Data.Web.Configuration
{
    public class NewCustomerSettings
    {
        public string[] Roles { get; set; }
    }
}
