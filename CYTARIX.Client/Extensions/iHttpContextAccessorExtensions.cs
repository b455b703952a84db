/*
 * Despite its name, this extends ClaimsPrincipal: it returns the value of every claim whose type
 * is the standard role claim URI.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;

namespace CYTARIX.Client.Extensions
{
    public static class IHttpContextAccessorExtensions
    {
        public static IEnumerable<string> GetRoles(this ClaimsPrincipal claimsPrincipal)
        {
            // The query is lazy, so it is evaluated again each time the result is enumerated.
            return claimsPrincipal.Claims
                .Where(c => c.Type == "http://schemas.microsoft.com/ws/2008/06/identity/claims/role")
                .Select(c => c.Value);
        }
    }
}
