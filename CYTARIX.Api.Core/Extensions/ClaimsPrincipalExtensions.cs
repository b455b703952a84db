using System.Security.Claims;

namespace CYTARIX.Api.Core.Extensions
{
    /// <summary>
    /// Reads identity claims from a principal. Every method throws ArgumentNullException on a null
    /// principal and returns null when the claim is absent.
    /// </summary>
    public static class ClaimsPrincipalExtensions
    {
        /// <summary>
        /// Gets the user ID if found for the logged in user.
        /// </summary>
        public static Guid? GetUserID(this ClaimsPrincipal principal)
        {
            if (principal == null)
                throw new ArgumentNullException(nameof(principal));

            var userId = principal.FindFirstValue(ClaimTypes.NameIdentifier);

            // If userId == null
            if (userId == null)
            {
                // No NameIdentifier claim present, as for an anonymous request.
                return null;
            }

            // If userId != null
            if (Guid.TryParse(userId, out Guid result))
            {
                // Only a claim that parses as a Guid yields an ID. Any other value falls through
                // to null rather than throwing.
                return result;
            }

            // If userId is not a valid Guid
            return null;
        }

        /// <summary>
        /// Get the logged in user name if found.
        /// </summary>
        public static string? GetLoggedInUserName(this ClaimsPrincipal principal)
        {
            if (principal == null)
                throw new ArgumentNullException(nameof(principal));

            // Returns the first Name claim only. Any later duplicates are ignored.
            return principal.FindFirstValue(ClaimTypes.Name);
        }

        /// <summary>
        /// Get the logged in user email if found.
        /// </summary>
        public static string? GetLoggedInUserEmail(this ClaimsPrincipal principal)
        {
            if (principal == null)
                throw new ArgumentNullException(nameof(principal));

            return principal.FindFirstValue(ClaimTypes.Email);
        }
    }
}
