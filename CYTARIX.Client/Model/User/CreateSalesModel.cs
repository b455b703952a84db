
/*
 * Sales user creation request that adds an optional ManagerID string.
 */
namespace CYTARIX.Client.Model.User
{
    public class CreateSalesModel : CYTARIX.Data.Web.User.CreateSalesModel
    {
        public string ManagerID { get; set; }
    }
}
