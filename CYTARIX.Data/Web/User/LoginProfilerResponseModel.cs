/*
 * Login result for API-key access, holding a read-only access token and customer name that only
 * the two-argument constructor sets.
 */
using CYTARIX.Data.Api;

namespace CYTARIX.Data.Web.User;
public class LoginProfilerResponseModel : LoginResponseModelBase
{
    public readonly string AccessToken;
    public readonly string CustomerName;

    public LoginProfilerResponseModel()
    {
    }

    public LoginProfilerResponseModel(ApiKey apiKey, string accessToken)
    {
        // Falls back to "Undefined" when the key, its customer or the name is null.
        CustomerName = apiKey?.Customer?.Name ?? "Undefined";
        AccessToken = accessToken;
    }
}
