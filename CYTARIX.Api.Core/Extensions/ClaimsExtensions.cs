/*
 * Turns the platform's identity records and API keys into ClaimsIdentity objects, and reads a few
 * values back out of them. Each identity builder starts with the same four claims: name
 * identifier, name, email and user type. It then adds optional contact and customer claims, then
 * role claims from UserRoles, and finally the record's stored claims. A non-empty customer Guid
 * turns a build into impersonation: it rejects records already holding an impersonated-customer
 * claim, adds impersonation claims and replaces the record's UserRoles with a fixed set.
 * GetUserID, GetCustomerID and IsImpersonating read those claim types back.
 */
using Microsoft.AspNetCore.Identity;
using CYTARIX.Data.Api;
using CYTARIX.Data.User;
using CYTARIX.Api.Core.Authentication;
using CYTARIX.Api.Core.Exceptions;
using System.Security.Claims;

namespace CYTARIX.Api.Core.Extensions
{
    /// <summary>
    /// Stateless extension methods. Several builders write to the identity object passed in by
    /// replacing its UserRoles, so callers should not expect that object to come back unchanged.
    /// </summary>
    public static class ClaimsExtensions
    {
        /// <summary>
        /// Wraps each stored claim in its own single-claim identity rather than merging them. A
        /// null list yields null instead of an empty sequence, and the Select is lazy, so no
        /// identity is created until the result is enumerated.
        /// </summary>
        public static IEnumerable<ClaimsIdentity> ToClaimsIdentity(this IList<ApplicationUserClaim> userClaims)
        {
            // The "Cookies" authentication type is set, and the claim's own type serves as both
            // the name claim type and the role claim type. For example, a stored claim of type
            // "plan" makes that identity's Name return the "plan" value.
            return userClaims?.Select(c => new ClaimsIdentity(new List<Claim> { new Claim(c.ClaimType, c.ClaimValue) }, "Cookies", c.ClaimType, c.ClaimType));
        }

        /// <summary>
        /// Builds the identity used for API-key callers. It carries the key's ID as the name
        /// identifier, the customer, application and environment IDs, and the fixed role and user
        /// type "Profiler".
        /// </summary>
        public static ClaimsIdentity ToClaimsIdentity(this ApiKey apiKey)
        {
            var claims = new List<Claim>(8)
            {
                new Claim(ClaimTypes.NameIdentifier, apiKey.ID.ToString()),
                new Claim(ClaimTypes.Role, "Profiler"),
                new Claim(CustomClaimTypes.CustomerID, apiKey.CustomerID.ToString()),
                new Claim(CustomClaimTypes.ApplicationID, apiKey.ApplicationID.ToString()),
                new Claim(CustomClaimTypes.EnviromentID, apiKey.EnvironmentID.ToString()),
                new Claim(CustomClaimTypes.UserType, "Profiler")
            };

            // No authentication type is passed here, unlike the cookie identities built above.
            return new ClaimsIdentity(claims);
        }

        /// <summary>
        /// Builds an impersonation identity from an anonymous identity. It starts from the
        /// anonymous claims, removes every role claim, adds the impersonated customer's ID and
        /// Stripe ID, and then grants the fixed impersonation roles.
        /// </summary>
        public static ClaimsIdentity ToImpersonationClaimsIdentity(this AnonymousIdentity anonymousIdentity, Guid impersonatedCustomerID, string impersonatedStripeId)
        {
            var anonClaims = anonymousIdentity.ToClaimsIdentity(impersonatedCustomerID);
            // Strips every claim of the standard role type, whether it came from UserRoles or from
            // the stored claims, so the caller's own roles cannot mix with the impersonation roles
            // added below.
            var superAdminUser = anonClaims.Claims.Where(claim => claim.Type != ClaimTypes.Role).ToList();
            // A stored impersonated-customer claim means the record is already impersonating, and
            // nesting is refused with an exception. A null Claims list counts as no such claim.
            if (anonymousIdentity.Claims?.Any(cl => cl.ClaimType == CustomClaimTypes.Impersonating.ImpersonatedCustomerID) ?? false)
                throw new InvalidClaimTypeException(CustomClaimTypes.Impersonating.ImpersonatedCustomerID);

            superAdminUser.Add(new Claim(CustomClaimTypes.Impersonating.ImpersonatedCustomerID, impersonatedCustomerID.ToString()));
            superAdminUser.Add(new Claim(CustomClaimTypes.Impersonating.ImpersonatedCustomerStripeID, impersonatedStripeId));
            // bool.ToString() gives "True". IsImpersonating below checks only that this claim type
            // is present, not its value.
            superAdminUser.Add(new Claim(CustomClaimTypes.Impersonating.IsImpersonating, true.ToString()));
            // Adds four role claims, one for each name, after the impersonation claims, so the
            // resulting identity holds exactly these roles.
            superAdminUser.AddRange(new[] { "Customer", "Developer", "CustomerPlanAdmin", "Impersonating" }.Select(role => new Claim(ClaimTypes.Role, role)));
            return new ClaimsIdentity(superAdminUser);
        }

        /// <summary>
        /// Shorthand for a build with Guid.Empty, which the other identity kinds treat as no
        /// impersonation.
        /// </summary>
        public static ClaimsIdentity ToClaimsIdentity(this AnonymousIdentity anonymousIdentity)
        {
            return anonymousIdentity.ToClaimsIdentity(Guid.Empty);
        }

        /// <summary>
        /// Claim order is fixed: the four base claims, then a confirmed mobile phone, then roles,
        /// then stored claims. Because stored claims come last, a stored claim that repeats a base
        /// type is found only after the built-in one by first-match lookups such as GetUserID.
        /// </summary>
        public static ClaimsIdentity ToClaimsIdentity(this AnonymousIdentity anonymousIdentity, Guid impersonatedCustomerID)
        {
            var claims = new List<Claim>(16)
            {
                new Claim(ClaimTypes.NameIdentifier, anonymousIdentity.Id.ToString()),
                new Claim(ClaimTypes.Name, anonymousIdentity.Name),
                new Claim(ClaimTypes.Email, anonymousIdentity.Email),
                new Claim(CustomClaimTypes.UserType, anonymousIdentity.IdentityType.ToString())
            };

            // The phone claim is added only when the number is non-empty and marked confirmed; an
            // unconfirmed number is left out entirely.
            if (!string.IsNullOrEmpty(anonymousIdentity.PhoneNumber) && anonymousIdentity.PhoneNumberConfirmed)
            {
                claims.Add(new Claim(ClaimTypes.MobilePhone, anonymousIdentity.PhoneNumber));
            }
            // The null-conditional Count makes a null UserRoles behave like an empty one. Each
            // UserRole needs its Role set, because Role.Name is read for every entry.
            if (anonymousIdentity.UserRoles?.Count > 0)
            {
                var userRoleClaims = anonymousIdentity.UserRoles.Select(ur => new Claim(ClaimTypes.Role, ur.Role.Name)).ToList();
                claims.AddRange(userRoleClaims);
            }
            if (anonymousIdentity.Claims != null)
            {
                // Each stored claim is converted by its own ToClaim and appended unchanged, with
                // no check for duplicates.
                claims.AddRange(anonymousIdentity.Claims.Select(c => c.ToClaim()));
            }
            return new ClaimsIdentity(claims);
        }

        public static ClaimsIdentity ToClaimsIdentity(this UserIdentity userIdentity)
        {
            return userIdentity.ToClaimsIdentity(Guid.Empty);
        }

        /// <summary>
        /// Returns the first name-identifier claim parsed as a Guid. It returns null when the claim
        /// is missing or not a Guid; a value such as "abc" gives null rather than an exception. For
        /// API-key identities this value is the key's ID.
        /// </summary>
        public static Guid? GetUserID(this ClaimsIdentity claimsIdentity)
        {
            var userIdClaim = claimsIdentity.Claims.FirstOrDefault(cl => cl.Type == ClaimTypes.NameIdentifier);
            if (userIdClaim != null)
            {
                if (Guid.TryParse(userIdClaim.Value, out Guid userId))
                {
                    return userId;
                }
            }
            return null;
        }

        /// <summary>
        /// Same lookup as GetUserID but for the customer ID claim. Among the builders here, the
        /// API-key, user and developer builds add that claim directly. Analyst, sales and anonymous
        /// identities carry one only if their stored claims do.
        /// </summary>
        public static Guid? GetCustomerID(this ClaimsIdentity claimsIdentity)
        {
            var customerIdClaim = claimsIdentity.Claims.FirstOrDefault(cl => cl.Type == CustomClaimTypes.CustomerID);
            if (customerIdClaim != null)
            {
                if (Guid.TryParse(customerIdClaim.Value, out Guid customerId))
                {
                    return customerId;
                }
            }
            return null;
        }

        /// <summary>
        /// The fullest builder. Besides the base claims it adds the customer ID, Stripe customer
        /// ID, confirmed phone and text numbers, and, when impersonating, the impersonation claims
        /// and roles.
        /// </summary>
        public static ClaimsIdentity ToClaimsIdentity(this UserIdentity userIdentity, Guid impersonatedCustomerID)
        {
            var claims = new List<Claim>(16)
            {
                new Claim(ClaimTypes.NameIdentifier, userIdentity.Id.ToString()),
                new Claim(ClaimTypes.Name, userIdentity.Name),
                new Claim(ClaimTypes.Email, userIdentity.Email),
                new Claim(CustomClaimTypes.UserType, userIdentity.IdentityType.ToString())
            };

            // CustomerID is nullable, so the claim is written only when a value exists, as that
            // value's string form.
            if (userIdentity.CustomerID != null)
            {
                claims.Add(new Claim(CustomClaimTypes.CustomerID, userIdentity.CustomerID.ToString()));
            }

            if (!string.IsNullOrEmpty(userIdentity.StripeCustomerId))
            {
                claims.Add(new Claim(CustomClaimTypes.StripeCustomerID, userIdentity.StripeCustomerId));
            }

            if (!string.IsNullOrEmpty(userIdentity.PhoneNumber) && userIdentity.PhoneNumberConfirmed)
            {
                claims.Add(new Claim(ClaimTypes.MobilePhone, userIdentity.PhoneNumber));
            }

            // TextConfirmed is a nullable bool. A null value counts as unconfirmed, so the text
            // number is left out.
            if (!string.IsNullOrEmpty(userIdentity.TextNumber) && (userIdentity.TextConfirmed ?? false))
            {
                claims.Add(new Claim(CustomClaimTypes.TextNumber, userIdentity.TextNumber));
            }

            // Guid.Empty means no impersonation. Any other value is the customer being
            // impersonated.
            if (impersonatedCustomerID != Guid.Empty)
            {
                // The check runs only when impersonating. A record whose stored claims already
                // name an impersonated customer throws instead of getting a second, conflicting
                // claim.
                if (userIdentity.Claims?.Any(cl => cl.ClaimType == CustomClaimTypes.Impersonating.ImpersonatedCustomerID) ?? false)
                    throw new InvalidClaimTypeException(CustomClaimTypes.Impersonating.ImpersonatedCustomerID);

                claims.Add(new Claim(CustomClaimTypes.Impersonating.ImpersonatedCustomerID, impersonatedCustomerID.ToString()));
                claims.Add(new Claim(CustomClaimTypes.Impersonating.IsImpersonating, true.ToString()));
                // Overwrites the record's own UserRoles, so the role loop below emits only these
                // four roles and the caller's object keeps the replacement after this method
                // returns.
                userIdentity.UserRoles = new List<UserRole>(
                    [
                        new() {
                            Role = new ApplicationRole {
                                Name = "Customer"
                            }
                        },
                        new () {
                            Role = new ApplicationRole {
                                Name = "Developer"
                            }
                        },
                        new () {
                            Role = new ApplicationRole {
                                Name = "CustomerPlanAdmin"
                            }
                        },
                        new () {
                            Role = new ApplicationRole {
                                Name = "Impersonating"
                            }
                        }
                    ]);
            }

            // Runs after the impersonation branch on purpose. Moving it earlier would emit the
            // record's real roles instead of the impersonation set.
            if (userIdentity.UserRoles?.Count > 0)
            {
                var userRoleClaims = userIdentity.UserRoles.Select(ur => new Claim(ClaimTypes.Role, ur.Role.Name)).ToList();
                claims.AddRange(userRoleClaims);
            }

            if (userIdentity.Claims != null)
            {
                claims.AddRange(userIdentity.Claims.Select(c => c.ToClaim()));
            }
            return new ClaimsIdentity(claims);
        }

        /// <summary>
        /// Non-impersonating developer build.
        /// </summary>
        public static ClaimsIdentity ToClaimsIdentity(this DeveloperIdentity developerIdentity) => developerIdentity.ToClaimsIdentity(Guid.Empty);

        /// <summary>
        /// Mirrors the user builder, except that it adds a time zone claim when TimezoneID is set
        /// and has no Stripe customer claim.
        /// </summary>
        public static ClaimsIdentity ToClaimsIdentity(this DeveloperIdentity developerIdentity, Guid impersonatedCustomerID)
        {
            var claims = new List<Claim>(16)
            {
                new (ClaimTypes.NameIdentifier, developerIdentity.Id.ToString()),
                new (ClaimTypes.Name, developerIdentity.Name),
                new (ClaimTypes.Email, developerIdentity.Email),
                new (CustomClaimTypes.UserType, developerIdentity.IdentityType.ToString())
            };

            if (developerIdentity.CustomerID != null)
            {
                claims.Add(new Claim(CustomClaimTypes.CustomerID, developerIdentity.CustomerID.ToString()));
            }

            // Written only when a time zone is set, using the value's string form.
            if (developerIdentity.TimezoneID != null)
            {
                claims.Add(new Claim(CustomClaimTypes.TimeZoneID, developerIdentity.TimezoneID.ToString()));
            }

            if (!string.IsNullOrEmpty(developerIdentity.PhoneNumber) && developerIdentity.PhoneNumberConfirmed)
            {
                claims.Add(new Claim(ClaimTypes.MobilePhone, developerIdentity.PhoneNumber));
            }

            if (!string.IsNullOrEmpty(developerIdentity.TextNumber) && (developerIdentity.TextConfirmed ?? false))
            {
                claims.Add(new Claim(CustomClaimTypes.TextNumber, developerIdentity.TextNumber));
            }

            // Same impersonation rules as the user builder: refuse an existing
            // impersonated-customer claim, add the impersonation claims, and replace UserRoles
            // with the fixed four roles before roles are emitted.
            if (impersonatedCustomerID != Guid.Empty)
            {
                if (developerIdentity.Claims?.Any(cl => cl.ClaimType == CustomClaimTypes.Impersonating.ImpersonatedCustomerID) ?? false)
                    throw new InvalidClaimTypeException(CustomClaimTypes.Impersonating.ImpersonatedCustomerID);

                claims.Add(new Claim(CustomClaimTypes.Impersonating.ImpersonatedCustomerID, impersonatedCustomerID.ToString()));
                claims.Add(new Claim(CustomClaimTypes.Impersonating.IsImpersonating, true.ToString()));
                // This replaces the developer record's UserRoles in place, just as the user
                // builder does.
                developerIdentity.UserRoles = new List<UserRole>(
                    [
                        new() {
                            Role = new ApplicationRole {
                                Name = "Customer"
                            }
                        },
                        new () {
                            Role = new ApplicationRole {
                                Name = "Developer"
                            }
                        },
                        new () {
                            Role = new ApplicationRole {
                                Name = "CustomerPlanAdmin"
                            }
                        },
                        new () {
                            Role = new ApplicationRole {
                                Name = "Impersonating"
                            }
                        }
                    ]);
            }

            // These role claims come either from the record's own roles or, when impersonating,
            // from the fixed set assigned above.
            if (developerIdentity.UserRoles?.Count > 0)
            {
                var userRoleClaims = developerIdentity.UserRoles.Select(ur => new Claim(ClaimTypes.Role, ur.Role.Name)).ToList();
                claims.AddRange(userRoleClaims);
            }

            if (developerIdentity.Claims != null)
            {
                claims.AddRange(developerIdentity.Claims.Select(c => c.ToClaim()));
            }
            return new ClaimsIdentity(claims);
        }

        /// <summary>
        /// Non-impersonating analyst build.
        /// </summary>
        public static ClaimsIdentity ToClaimsIdentity(this AnalystIdentity analystIdentity) => analystIdentity.ToClaimsIdentity(Guid.Empty);
        
        /// <summary>
        /// Analyst identities get no customer, Stripe or text-number claims, only the base claims,
        /// a confirmed phone, optional impersonation, roles and stored claims.
        /// </summary>
        public static ClaimsIdentity ToClaimsIdentity(this AnalystIdentity analystIdentity, Guid impersonatedCustomerID) {
            var claims = new List<Claim>(16)
            {
                new (ClaimTypes.NameIdentifier, analystIdentity.Id.ToString()),
                new (ClaimTypes.Name, analystIdentity.Name),
                new (ClaimTypes.Email, analystIdentity.Email),
                new (CustomClaimTypes.UserType, analystIdentity.IdentityType.ToString())
            };

            if (!string.IsNullOrEmpty(analystIdentity.PhoneNumber) && analystIdentity.PhoneNumberConfirmed)
            {
                claims.Add(new Claim(ClaimTypes.MobilePhone, analystIdentity.PhoneNumber));
            }

            // Impersonation handling matches the other builders and likewise replaces
            // analystIdentity.UserRoles.
            if (impersonatedCustomerID != Guid.Empty)
            {
                if (analystIdentity.Claims?.Any(cl => cl.ClaimType == CustomClaimTypes.Impersonating.ImpersonatedCustomerID) ?? false)
                    throw new InvalidClaimTypeException(CustomClaimTypes.Impersonating.ImpersonatedCustomerID);

                claims.Add(new Claim(CustomClaimTypes.Impersonating.ImpersonatedCustomerID, impersonatedCustomerID.ToString()));
                claims.Add(new Claim(CustomClaimTypes.Impersonating.IsImpersonating, true.ToString()));
                analystIdentity.UserRoles = new List<UserRole>(
                    [
                        new() {
                            Role = new ApplicationRole {
                                Name = "Customer"
                            }
                        },
                        new () {
                            Role = new ApplicationRole {
                                Name = "Developer"
                            }
                        },
                        new () {
                            Role = new ApplicationRole {
                                Name = "CustomerPlanAdmin"
                            }
                        },
                        new () {
                            Role = new ApplicationRole {
                                Name = "Impersonating"
                            }
                        }
                    ]);
            }

            if (analystIdentity.UserRoles?.Count > 0)
            {
                var userRoleClaims = analystIdentity.UserRoles.Select(ur => new Claim(ClaimTypes.Role, ur.Role.Name)).ToList();
                claims.AddRange(userRoleClaims);
            }

            if (analystIdentity.Claims != null)
            {
                claims.AddRange(analystIdentity.Claims.Select(c => c.ToClaim()));
            }
            return new ClaimsIdentity(claims);
        }

        /// <summary>
        /// For analysts the sync build is the ordinary non-impersonating build; no sync roles are
        /// added.
        /// </summary>
        public static ClaimsIdentity ToSyncClaimsIdentity(this AnalystIdentity analystIdentity) => analystIdentity.ToClaimsIdentity(Guid.Empty);
        
        /// <summary>
        /// Builds a sync identity from an anonymous identity: base claims, a confirmed phone, the
        /// fixed roles "Analyst" and "Sync" regardless of existing roles, and then stored claims.
        /// </summary>
        public static ClaimsIdentity ToSyncClaimsIdentity(this AnonymousIdentity anonymousIdentity) {
            var claims = new List<Claim>(16)
            {
                new (ClaimTypes.NameIdentifier, anonymousIdentity.Id.ToString()),
                new (ClaimTypes.Name, anonymousIdentity.Name),
                new (ClaimTypes.Email, anonymousIdentity.Email),
                new (CustomClaimTypes.UserType, anonymousIdentity.IdentityType.ToString())
            };

            if (!string.IsNullOrEmpty(anonymousIdentity.PhoneNumber) && anonymousIdentity.PhoneNumberConfirmed)
            {
                claims.Add(new Claim(ClaimTypes.MobilePhone, anonymousIdentity.PhoneNumber));
            }

            // Unconditionally replaces the record's UserRoles, so any roles it had are dropped
            // both from the claims and from the object the caller holds.
            anonymousIdentity.UserRoles = new List<UserRole>(
            [
                new() {
                    Role = new ApplicationRole {
                        Name = "Analyst"
                    }
                },
                new () {
                    Role = new ApplicationRole {
                        Name = "Sync"
                    }
                }
            ]);

            // No null or count check is needed here because UserRoles was just assigned a two-item
            // list.
            var userRoleClaims = anonymousIdentity.UserRoles.Select(ur => new Claim(ClaimTypes.Role, ur.Role.Name)).ToList();
            claims.AddRange(userRoleClaims);

            if (anonymousIdentity.Claims != null)
            {
                claims.AddRange(anonymousIdentity.Claims.Select(c => c.ToClaim()));
            }
            return new ClaimsIdentity(claims);
        }

        /// <summary>
        /// Non-impersonating sales build.
        /// </summary>
        public static ClaimsIdentity ToClaimsIdentity(this SalesIdentity salesIdentity) => salesIdentity.ToClaimsIdentity(Guid.Empty);
        
        /// <summary>
        /// Same shape as the analyst builder: base claims, a confirmed phone, optional
        /// impersonation with the fixed four roles, role claims and stored claims.
        /// </summary>
        public static ClaimsIdentity ToClaimsIdentity(this SalesIdentity salesIdentity, Guid impersonatedCustomerID) {
            var claims = new List<Claim>(16)
            {
                new (ClaimTypes.NameIdentifier, salesIdentity.Id.ToString()),
                new (ClaimTypes.Name, salesIdentity.Name),
                new (ClaimTypes.Email, salesIdentity.Email),
                new (CustomClaimTypes.UserType, salesIdentity.IdentityType.ToString())
            };

            if (!string.IsNullOrEmpty(salesIdentity.PhoneNumber) && salesIdentity.PhoneNumberConfirmed)
            {
                claims.Add(new Claim(ClaimTypes.MobilePhone, salesIdentity.PhoneNumber));
            }

            // Impersonation here also replaces salesIdentity.UserRoles in place before the role
            // claims are built.
            if (impersonatedCustomerID != Guid.Empty)
            {
                if (salesIdentity.Claims?.Any(cl => cl.ClaimType == CustomClaimTypes.Impersonating.ImpersonatedCustomerID) ?? false)
                    throw new InvalidClaimTypeException(CustomClaimTypes.Impersonating.ImpersonatedCustomerID);

                claims.Add(new Claim(CustomClaimTypes.Impersonating.ImpersonatedCustomerID, impersonatedCustomerID.ToString()));
                claims.Add(new Claim(CustomClaimTypes.Impersonating.IsImpersonating, true.ToString()));
                salesIdentity.UserRoles = new List<UserRole>(
                    [
                        new() {
                            Role = new ApplicationRole {
                                Name = "Customer"
                            }
                        },
                        new () {
                            Role = new ApplicationRole {
                                Name = "Developer"
                            }
                        },
                        new () {
                            Role = new ApplicationRole {
                                Name = "CustomerPlanAdmin"
                            }
                        },
                        new () {
                            Role = new ApplicationRole {
                                Name = "Impersonating"
                            }
                        }
                    ]);
            }

            if (salesIdentity.UserRoles?.Count > 0)
            {
                var userRoleClaims = salesIdentity.UserRoles.Select(ur => new Claim(ClaimTypes.Role, ur.Role.Name)).ToList();
                claims.AddRange(userRoleClaims);
            }

            if (salesIdentity.Claims != null)
            {
                claims.AddRange(salesIdentity.Claims.Select(c => c.ToClaim()));
            }
            return new ClaimsIdentity(claims);
        }

        /// <summary>
        /// Reports whether an impersonation marker is present. A null identity returns false
        /// instead of throwing.
        /// </summary>
        public static bool IsImpersonating(this ClaimsIdentity claimsIdentity)
        {
            if (claimsIdentity == null) { return false; }
            // Only the presence of the claim type is tested, so a value other than "True" still
            // counts as impersonating.
            return claimsIdentity.Claims.Any(c => c.Type == CustomClaimTypes.Impersonating.IsImpersonating);
        }
    }
}
