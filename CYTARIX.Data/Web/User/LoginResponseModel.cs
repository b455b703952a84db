/*
 * Login result recording the customer name, the identity type name and the roles of the identity
 * that logged in. The constructor chooses which fields to fill from the identity's runtime type,
 * then copies the roles into an array.
 */
using System.Collections.Generic;
using System.Linq;
using CYTARIX.Data.User;

namespace CYTARIX.Data.Web.User;

public class LoginResponseModel : LoginResponseModelBase
{
    public string CustomerName { get; set; }
    public string AccessToken { get; set; }
    public string[] Roles { get; set; }
    public string IdentityType { get; set; }

    public LoginResponseModel()
    {
    }

    public LoginResponseModel(AnonymousIdentity anonymousIdentity, IList<string> roles)
    {
        // The first matching case wins. Developer and user identities set the customer name, using
        // "Undefined" when the customer or name is missing, while analyst and sales identities
        // leave it null. A null or unmatched identity sets neither field.
        switch (anonymousIdentity)
        {
            case DeveloperIdentity identity:
                CustomerName = identity?.Customer?.Name ?? "Undefined";
                IdentityType = nameof(DeveloperIdentity);
                break;

            case UserIdentity identity:
                CustomerName = identity?.Customer?.Name ?? "Undefined";
                IdentityType = nameof(UserIdentity);
                break;

            case AnalystIdentity:
                IdentityType = nameof(AnalystIdentity);
                break;

            case SalesIdentity:
                IdentityType = nameof(SalesIdentity);
                break;
        }

        // roles must not be null, because ToArray throws on null.
        Roles = roles.ToArray();
    }
}
