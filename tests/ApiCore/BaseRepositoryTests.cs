/*
 * Exercises the repository while a user is signed in. Adds stamp the signed-in customer and user
 * on the rows, and updates and deletes report affected row counts. A second test shows that rows
 * of another customer, and unknown IDs, are never found, listed or deleted. Each test builds its
 * own provider and scope and signs in before it resolves IBaseRepository, so the repository sees
 * the signed-in request.
 */
using CYTARIX.Data.Context;
using CYTARIX.Data.Core;
using CYTARIX.Data.Core.Exceptions;
using CYTARIX.Data.Core.Extensions;
using CYTARIX.Data.Environments;
using CYTARIX.Data.Trace;
using CYTARIX.Data.User;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace CYTARIX.Tests.ApiCore;

public class BaseRepositoryTests
{
    /// <summary>
    /// A null customerID lets the repository fill in the signed-in customer; passing an ID makes a
    /// row that belongs to another customer.
    /// </summary>
    private static Application App(string name, Guid? customerID = null) => new() { Name = name, CustomerID = customerID, CreatedDate = DateTime.UtcNow };
    private static readonly UserIdentity Ann = new() { Id = Guid.NewGuid(), Name = "Ann", Email = "ann@company.example", CustomerID = Guid.NewGuid() };

    [Fact]
    public async Task RepositoryWorksWithinTheSignedInCustomer()
    {
        using var services = ApiCoreServices.Build();
        using var scope = services.CreateScope();
        ApiCoreServices.SignIn(scope.ServiceProvider, Ann);
        var repository = scope.ServiceProvider.GetRequiredService<IBaseRepository>();

        var apps = new[] { App("a"), App("b"), App("c") };
        // AddAsync over a collection returns an async stream, and the empty loop drains it.
        await foreach (var _ in repository.AddAsync(apps)) { }
        Assert.All(apps, app => Assert.Equal((Ann.CustomerID, Ann.Id), (app.CustomerID, app.CreatedByID)));
        var guest = new AnonymousIdentity { Name = "guest", UserName = "guest", NormalizedUserName = "GUEST", Email = "guest@company.example", NormalizedEmail = "GUEST@COMPANY.EXAMPLE", SecurityStamp = "s", ClientIPAddress = "127.0.0.1", CreatedDate = DateTime.UtcNow,
            Claims = new List<ApplicationUserClaim> { new KeyValuePair<string, string>("tier", "free") } };
        await repository.AddAsync(guest);
        // The claims list is built from a key-value pair. Its claim is also stamped with the
        // signed-in user as creator, so nested rows get the stamp as well.
        Assert.Equal(Ann.Id, Assert.Single(guest.Claims).CreatedByID);

        var found = await repository.FindByIdAsync<Application>(apps[0].ID.Value);
        found.Name = "d";
        Assert.Equal(1, await repository.UpdateAsync(found));
        found.Executable = "d.exe";
        // updateRootOnly with a one-element array still reports one affected row, and the next
        // read shows the change was saved.
        Assert.Equal(1, await repository.UpdateAsync(new[] { found }, updateRootOnly: true));
        Assert.Equal("d.exe", (await repository.FindByIdAsync<Application>(found.ID.Value)).Executable);

        Assert.Equal(1, await repository.DeleteAsync(apps[1]));
        Assert.Null(await repository.FindByIdAsync<Application>(apps[1].ID.Value));
        // A second delete of a row that is already soft-deleted affects nothing and returns 0.
        Assert.Equal(0, await repository.DeleteAsync(apps[1]));
        // Soft delete keeps the row, which can only be seen with includeSoftDeleted, and records
        // the deleting user.
        Assert.Equal(Ann.Id, (await repository.FindByIdAsync<Application>(apps[1].ID.Value, includeSoftDeleted: true)).DeletedByID);

        var container = new BlobContainer { ContainerWeek = DateTime.UtcNow.Date };
        await repository.AddAsync(container);
        Assert.Equal(1, await repository.DeleteAsync(container));
        // BlobContainer behaves differently: it cannot be found even with includeSoftDeleted, so
        // deleting it removes the row.
        Assert.Null(await repository.FindByIdAsync<BlobContainer>(container.ID.Value, includeSoftDeleted: true));

        // Two Application rows remain, "c" and "d", after the rename and the soft delete. Ordered
        // by name with one row per page, that gives 2 rows and 2 pages, and page 2 holds "d".
        var page = await repository.GetAll<Application>().OrderBy(app => app.Name).GetPagedResult(2, 1, default);
        Assert.Equal((2, 2, "d"), (page.RowCount, page.PageCount, Assert.Single(page.Results).Name));
    }

    [Fact]
    public async Task RepositoryRefusesMissingAndOtherCustomersRows()
    {
        using var services = ApiCoreServices.Build();
        using var scope = services.CreateScope();
        ApiCoreServices.SignIn(scope.ServiceProvider, Ann);
        var repository = scope.ServiceProvider.GetRequiredService<IBaseRepository>();
        // The factory's context writes past the repository, so the row keeps the other customer's
        // ID.
        var context = scope.ServiceProvider.GetRequiredService<DbContextFactoryFacade<CytarixContext>>().CreateDbContext();
        var other = App("other", Guid.NewGuid());
        context.Add(other);
        await context.SaveChangesAsync();

        Assert.Null(await repository.FindByIdAsync<Application>(other.ID.Value));
        Assert.Empty(repository.GetAll<Application>());
        Assert.Equal(0, await repository.DeleteAsync<Application>(other.ID.Value));
        Assert.Null(other.DeletedByID);
        Assert.Null(await repository.FindByIdAsync<Application>(Guid.NewGuid()));
        Assert.Equal(0, await repository.DeleteAsync<Application>(Guid.NewGuid()));
        // Updating an ID that does not exist throws instead of returning 0.
        await Assert.ThrowsAsync<EntityCreateFailedException<Application>>(() => repository.UpdateAsync(new Application { ID = Guid.NewGuid() }));
    }
}
