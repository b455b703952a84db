/*
 * Login sync result carrying an access token, roles and an identity type name.
 */
namespace CYTARIX.Data.Web.User;

public class LoginSyncResponseModel : LoginResponseModelBase
{
    public string AccessToken { get; set; }
    public string[] Roles { get; set; }
    public string IdentityType { get; set; }
}
