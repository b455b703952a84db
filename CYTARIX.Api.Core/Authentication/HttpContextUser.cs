using System.Security.Claims;
using Microsoft.AspNetCore.Http;
using CYTARIX.Api.Core.Extensions;
using CYTARIX.Data.Core.Authentication;

namespace CYTARIX.Api.Core.Authentication;

/// <summary>
/// The signed-in user of the current request, read from its claims; every value is null when the
/// request carries no such claim or there is no request.
/// </summary>
public class HttpContextUser(IHttpContextAccessor httpContextAccessor) : IUser
{
    private ClaimsPrincipal Principal => httpContextAccessor.HttpContext?.User;

    public Guid? UserID => Principal?.GetUserID();

    public Guid? CustomerID => (Principal?.Identity as ClaimsIdentity)?.GetCustomerID();

    public string StripeCustomerID => Principal?.FindFirstValue(CustomClaimTypes.StripeCustomerID);
}
