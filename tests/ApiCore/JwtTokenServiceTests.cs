/*
 * Generates tokens for a user, an API key and an impersonation, then validates each one with the
 * service's own handler and parameters and reads the claims back. An API key token carries the
 * key's ID where a user token carries the user's ID. An impersonation token keeps the
 * impersonator's customer and adds the impersonated customer ID and Stripe ID as separate claims.
 */
using System.Security.Claims;
using CYTARIX.Api.Core.Authentication;
using CYTARIX.Api.Core.Extensions;
using CYTARIX.Api.Core.Service;
using CYTARIX.Data.Api;
using CYTARIX.Data.User;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace CYTARIX.Tests.ApiCore;

public class JwtTokenServiceTests
{
    [Fact]
    public void TokensValidateBackToTheirClaims()
    {
        using var services = ApiCoreServices.Build();
        var jwt = services.GetRequiredService<JwtTokenService>();
        // Validates with the same parameters the service uses, then casts the principal's identity
        // to ClaimsIdentity for the claim helpers.
        ClaimsIdentity Read(string token) => (ClaimsIdentity)jwt.TokenHandler.ValidateToken(token, jwt.TokenValidationParameters, out _).Identity;
        var user = new UserIdentity { Id = Guid.NewGuid(), Name = "Ann", Email = "ann@company.example", CustomerID = Guid.NewGuid(), StripeCustomerId = "cus_own" };
        var apiKey = new ApiKey { ID = Guid.NewGuid(), CustomerID = Guid.NewGuid(), ApplicationID = Guid.NewGuid(), EnvironmentID = Guid.NewGuid() };

        var userClaims = Read(jwt.GenerateToken(user));
        Assert.Equal(user.Id, userClaims.GetUserID());
        Assert.Equal(user.CustomerID, userClaims.GetCustomerID());

        var keyClaims = Read(jwt.GenerateToken(apiKey));
        Assert.Equal(apiKey.ID, keyClaims.GetUserID());
        Assert.Equal(apiKey.CustomerID, keyClaims.GetCustomerID());

        var impersonatedID = Guid.NewGuid();
        var impersonation = Read(jwt.GenerateImpersonationToken(user, impersonatedID, "cus_other"));
        Assert.True(impersonation.IsImpersonating());
        // The customer claim stays the impersonator's own; the impersonated customer appears only
        // in the extra claims.
        Assert.Equal(user.CustomerID, impersonation.GetCustomerID());
        Assert.Equal(impersonatedID.ToString(), impersonation.FindFirst(CustomClaimTypes.Impersonating.ImpersonatedCustomerID).Value);
        Assert.Equal("cus_other", impersonation.FindFirst(CustomClaimTypes.Impersonating.ImpersonatedCustomerStripeID).Value);
    }
}
