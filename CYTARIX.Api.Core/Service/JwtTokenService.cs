/*
 * Issues JSON Web Tokens for API keys and several identity kinds, all signed with HMAC-SHA256
 * using one symmetric key built from the configured secret. The constructor derives the key,
 * signing credentials, token handler and validation parameters once, and the public ones are
 * exposed so tokens can be checked against the same issuer, audiences and key. Each Generate
 * method picks the claims for its identity, then fills a descriptor with the issuer, the first
 * configured audience and a 30-minute expiry and writes it as a JWT string.
 */
using CYTARIX.Data.Api;
using CYTARIX.Data.User;
using CYTARIX.Data.Web.Configuration;
using Microsoft.IdentityModel.Tokens;
using CYTARIX.Api.Core.Authentication;
using CYTARIX.Api.Core.Extensions;
using System.IdentityModel.Tokens.Jwt;
using System.Net.Http.Headers;
using System.Security.Claims;
using System.Security.Cryptography;
using System.Text;
using System;
using CYTARIX.Api.Core.Exceptions;
using System.Linq;

namespace CYTARIX.Api.Core.Service
{
    public class JwtTokenService
    {
        private readonly JwtSettings _jwtSettings;
        public readonly byte[] SecretBytes;
        public readonly SymmetricSecurityKey SymmetricSecurityKey;
        private readonly SigningCredentials SigningCredentials;
        public readonly JwtSecurityTokenHandler TokenHandler;
        public readonly TokenValidationParameters TokenValidationParameters;

        public JwtTokenService(JwtSettings jwtSettings)
        {
            _jwtSettings = jwtSettings;
            // The key is the UTF-8 bytes of the secret string, so the same secret text always
            // gives the same key; a null Secret makes GetBytes throw ArgumentNullException.
            SecretBytes = Encoding.UTF8.GetBytes(_jwtSettings.Secret);
            SymmetricSecurityKey = new SymmetricSecurityKey(SecretBytes)
            {
                KeyId = _jwtSettings.KeyId
            };
            SigningCredentials = new SigningCredentials(SymmetricSecurityKey, SecurityAlgorithms.HmacSha256Signature);
            TokenHandler = new JwtSecurityTokenHandler();
            // Clearing both maps keeps claim types exactly as written, so "sub" stays "sub"
            // instead of being mapped to or from a long ClaimTypes URI on read or write.
            TokenHandler.InboundClaimTypeMap.Clear();
            TokenHandler.OutboundClaimTypeMap.Clear();
            // A token passes only if its issuer matches, its audience is one of the configured
            // audiences, it carries an unexpired exp claim and it is signed with this key.
            TokenValidationParameters = new TokenValidationParameters
            {
                ValidateIssuer = true,
                ValidateAudience = true,
                ValidateLifetime = true,
                RequireExpirationTime = true,
                ValidateIssuerSigningKey = true,
                ValidIssuer = jwtSettings.Issuer,
                ValidAudiences = jwtSettings.Audiences,
                IssuerSigningKey = SymmetricSecurityKey,
                NameClaimType = ClaimTypes.Name
            };
        }
        /// <summary>
        /// The parameterless HMACSHA256 constructor creates a random 64-byte key, so the result is
        /// an 88-character Base64 string unrelated to the configured secret.
        /// </summary>
        public string GenerateSecureSecret()
        {
            HMACSHA256 hmac = new HMACSHA256();
            return Convert.ToBase64String(hmac.Key);
        }
        /// <summary>
        /// Each expiry is computed at call time as 30 minutes after the current UTC time.
        /// </summary>
        public DateTime ApiTokenExpiration() => DateTime.UtcNow.AddMinutes(30);
        public DateTime GenericTokenExpiration() => DateTime.UtcNow.AddMinutes(30);
        public DateTime SyncTokenExpiration() => DateTime.UtcNow.AddMinutes(30);
        public DateTime ImpersonationTokenExpiration() => DateTime.UtcNow.AddMinutes(30);

        public string GenerateToken(ApiKey apiKey)
        {
            if (apiKey == null)
            {
                throw new ArgumentNullException(nameof(apiKey));
            }

            ClaimsIdentity claimsIdentity = apiKey.ToClaimsIdentity();
            // Audience is the first configured audience; it is null when Audiences is null, while
            // an empty list makes First throw InvalidOperationException.
            SecurityTokenDescriptor tokenDescriptor = new SecurityTokenDescriptor
            {
                Subject = claimsIdentity,
                Issuer = _jwtSettings.Issuer,
                Audience = _jwtSettings.Audiences?.First(),
                Expires = ApiTokenExpiration(),
                SigningCredentials = SigningCredentials
            };

            // WriteToken serialises to the compact header.payload.signature form.
            var securityToken = TokenHandler.CreateToken(tokenDescriptor);
            return TokenHandler.WriteToken(securityToken);
        }

        public string GenerateToken(AnonymousIdentity anonymousIdentity)
        {
            ClaimsIdentity claimsIdentity = null;
            // Extension methods bind to the compile-time type, so each case casts to its subtype
            // to reach that type's ToClaimsIdentity. Cases are tested top to bottom, and anything
            // else falls to the AnonymousIdentity version.
            switch (anonymousIdentity)
            {
                case DeveloperIdentity developerIdentity:
                    claimsIdentity = developerIdentity.ToClaimsIdentity();
                    break;
                case UserIdentity userIdentity:
                    claimsIdentity = userIdentity.ToClaimsIdentity();
                    break;
                case AnalystIdentity analystIdentity:
                    claimsIdentity = analystIdentity.ToClaimsIdentity();
                    break;
                case SalesIdentity salesIdentity:
                    claimsIdentity = salesIdentity.ToClaimsIdentity();
                    break;
                default:
                    claimsIdentity = anonymousIdentity.ToClaimsIdentity();
                    break;
            }

            SecurityTokenDescriptor tokenDescriptor = new SecurityTokenDescriptor
            {
                Subject = claimsIdentity,
                Issuer = _jwtSettings.Issuer,
                Audience = _jwtSettings.Audiences?.First(),
                Expires = GenericTokenExpiration(),
                SigningCredentials = SigningCredentials
            };

            var securityToken = TokenHandler.CreateToken(tokenDescriptor);
            return TokenHandler.WriteToken(securityToken);
        }
        
        /// <summary>
        /// Handles Sync tokens for external service accounts that are custom per request.
        /// </summary>
        public string GenerateSyncToken(AnonymousIdentity anonymousIdentity)
        {
            ClaimsIdentity claimsIdentity = null;
            // Only user and analyst identities get a sync token; every other kind throws
            // InvalidIdentityException with its Id and type name before a token is built.
            switch (anonymousIdentity)
            {
                case DeveloperIdentity developerIdentity:
                    throw new InvalidIdentityException(anonymousIdentity.Id.Value, nameof(DeveloperIdentity));
                case UserIdentity userIdentity:
                    // The cast binds the call to the AnonymousIdentity overload of
                    // ToSyncClaimsIdentity, whatever overload exists for UserIdentity.
                    claimsIdentity = ((AnonymousIdentity)userIdentity).ToSyncClaimsIdentity();
                    break;
                case AnalystIdentity analystIdentity:
                    claimsIdentity = analystIdentity.ToSyncClaimsIdentity();
                    break;
                case SalesIdentity salesIdentity:
                    throw new InvalidIdentityException(anonymousIdentity.Id.Value, nameof(SalesIdentity));
                default:
                    throw new InvalidIdentityException(anonymousIdentity.Id.Value, anonymousIdentity.GetType().Name);
            }

            SecurityTokenDescriptor tokenDescriptor = new SecurityTokenDescriptor
            {
                Subject = claimsIdentity,
                Issuer = _jwtSettings.Issuer,
                Audience = _jwtSettings.Audiences?.First(),
                Expires = SyncTokenExpiration(),
                SigningCredentials = SigningCredentials
            };

            var securityToken = TokenHandler.CreateToken(tokenDescriptor);
            return TokenHandler.WriteToken(securityToken);
        }

        public string GenerateImpersonationToken(UserIdentity userIdentity, Guid customerID, string stripeCustomerID)
        {
            // Claims come from ToClaimsIdentity with customerID, then the Stripe customer ID is
            // added; a null stripeCustomerID makes the Claim constructor throw
            // ArgumentNullException.
            ClaimsIdentity claimsIdentity = userIdentity.ToClaimsIdentity(customerID);
            claimsIdentity.AddClaim(new Claim(CustomClaimTypes.Impersonating.ImpersonatedCustomerStripeID, stripeCustomerID));
            SecurityTokenDescriptor tokenDescriptor = new SecurityTokenDescriptor
            {
                Subject = claimsIdentity,
                Issuer = _jwtSettings.Issuer,
                Audience = _jwtSettings.Audiences?.First(),
                Expires = ImpersonationTokenExpiration(),
                SigningCredentials = SigningCredentials
            };

            var securityToken = TokenHandler.CreateToken(tokenDescriptor);
            return TokenHandler.WriteToken(securityToken);
        }
    }
}
