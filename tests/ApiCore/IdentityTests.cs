/*
 * Creates a user and a role through the identity managers on the in-memory store, adds a claim to
 * the role, then gives the role to the user. The role link is made with the user store's
 * three-argument AddToRoleAsync. Its last argument comes back as the link's CreatedByID through
 * GetUserRolesAsync.
 */
using System.Security.Claims;
using CYTARIX.Api.Core.Authentication;
using CYTARIX.Data.User;
using Microsoft.AspNetCore.Identity;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace CYTARIX.Tests.ApiCore;

public class IdentityTests
{
    [Fact]
    public async Task UserManagerCreatesFindsAndGivesRoles()
    {
        using var services = ApiCoreServices.Build();
        using var scope = services.CreateScope();
        var users = scope.ServiceProvider.GetRequiredService<CYTARIXUserManager<UserIdentity>>();
        var roles = scope.ServiceProvider.GetRequiredService<RoleManager<ApplicationRole>>();

        Assert.True((await users.CreateAsync(new UserIdentity
        {
            UserName = "ann", Email = "ann@company.example", Name = "Ann", ClientIPAddress = "127.0.0.1", CreatedDate = DateTime.UtcNow,
            CustomerID = Guid.NewGuid(), TimezoneID = Guid.NewGuid(), TextNumber = "", TextConfirmed = false
        }, "Passw0rd!")).Succeeded);
        // FindByEmailAsync returns the user just created, so the create really saved it.
        var user = await users.FindByEmailAsync("ann@company.example");
        Assert.Equal("ann", user.UserName);

        Assert.True((await roles.CreateAsync(new ApplicationRole(Roles.Customer))).Succeeded);
        var customer = await roles.FindByNameAsync(Roles.Customer);
        Assert.True((await roles.AddClaimAsync(customer, new Claim("Plan", "Pro"))).Succeeded);
        Assert.Equal("Pro", Assert.Single(await roles.GetClaimsAsync(customer)).Value);

        var store = scope.ServiceProvider.GetRequiredService<CYTARIXUserStore<UserIdentity>>();
        await store.AddToRoleAsync(user, Roles.Customer, user.Id.Value);
        // The manager's GetRolesAsync sees the link the store added, so both work on the same
        // data.
        Assert.Equal(new[] { Roles.Customer }, await users.GetRolesAsync(user));
        Assert.Equal(user.Id, Assert.Single(await store.GetUserRolesAsync(user)).CreatedByID);
    }
}
