/*
 * Request to change the account's name and email address.
 */
namespace CYTARIX.Data.Web.User;

public class UpdateAccountDetailsRequestModel
{
    public string Name { get; set; }
    public string Email { get; set; }
}
