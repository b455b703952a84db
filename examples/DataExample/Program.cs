/*
 * Console program that runs the API's Startup registrations and exercises them in order. It seeds
 * test data, then installs a principal validated from the test user's JWT as the current
 * HttpContext user before the repository adds and pages Application rows. It then creates a user
 * and a role through the identity managers, reads the user ID back from a new JWT, and returns 0
 * only if a second user with the same e-mail is rejected.
 */
using System.Security.Claims;
using CYTARIX.Api.Core.Authentication;
using CYTARIX.Api.Core.Extensions;
using CYTARIX.Api.Core.Service;
using CYTARIX.Data.Context;
using CYTARIX.Data.Context.Extensions;
using CYTARIX.Data.Core;
using CYTARIX.Data.Core.Extensions;
using CYTARIX.Data.Core.Test;
using CYTARIX.Data.Environments;
using CYTARIX.Data.User;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace CYTARIX.Examples.Data
{
    /// <summary>
    /// Builds the API's services from appsettings.json on the in-memory database and runs the
    /// test data, repository, identity and JWT calls on them.
    /// </summary>
    public class Program
    {
        public static async Task<int> Main(string[] args)
        {
            var configuration = new ConfigurationBuilder()
                .SetBasePath(AppContext.BaseDirectory)
                .AddJsonFile("appsettings.json", optional: false)
                .Build();
            var services = new ServiceCollection();
            services.AddLogging();
            new CYTARIX.Api.Startup(configuration).ConfigureServices(services);
            using var provider = services.BuildServiceProvider();
            using var scope = provider.CreateScope();
            var sp = scope.ServiceProvider;

            using (var context = sp.GetRequiredService<IDbContextFactory<CytarixContext>>().CreateDbContext())
            {
                // EnsureCreated builds the schema before any rows are added; SaveChanges returns
                // the count of rows written, and the tracker still lists those entries with their
                // IDs.
                context.Database.EnsureCreated();
                context.PopulateTestData();
                Console.WriteLine($"Saved {context.SaveChanges()} rows of test data: "
                    + string.Join(", ", context.ChangeTracker.Entries().Select(e => $"{e.Metadata.ClrType.Name} {e.Property("ID").CurrentValue}")));
            }

            var jwt = sp.GetRequiredService<JwtTokenService>();
            var testUser = new UserIdentity { Id = TestUser.Instance.UserID, Name = TestUser.Instance.UserName, Email = TestUser.Instance.Email, CustomerID = TestUser.Instance.CustomerID };
            var principal = jwt.TokenHandler.ValidateToken(jwt.GenerateToken(testUser), jwt.TokenValidationParameters, out _);
            // Sets the current user to the principal validated from the test user's token, and
            // RequestServices to this scope, before any repository call below.
            sp.GetRequiredService<IHttpContextAccessor>().HttpContext = new DefaultHttpContext { User = principal, RequestServices = sp };
            var repository = sp.GetRequiredService<IBaseRepository>();
            // AddAsync yields one entry per application; the loop prints the ID, CustomerID and
            // CreatedByID each entry carries, none of which were set here.
            await foreach (var entry in repository.AddAsync(new[] { new Application { Name = "Checkout", CreatedDate = DateTime.UtcNow }, new Application { Name = "Search", CreatedDate = DateTime.UtcNow } }))
            {
                Console.WriteLine($"Added application {entry.Entity.ID} {entry.Entity.Name} for customer {entry.Entity.CustomerID} by {entry.Entity.CreatedByID}");
            }
            // Sorting by name comes before paging, so page 1 of size 10 lists Checkout before
            // Search.
            var page = await repository.GetAll<Application>().OrderBy(app => app.Name).GetPagedResult(1, 10, default);
            Console.WriteLine($"Page {page.CurrentPage} of {page.PageCount}, {page.RowCount} rows: {string.Join(", ", page.Results.Select(app => app.Name))}");

            var users = sp.GetRequiredService<CYTARIXUserManager<UserIdentity>>();
            UserIdentity NewUser(string userName) => new()
            {
                UserName = userName, Email = "ann@company.example", Name = "Ann", ClientIPAddress = "127.0.0.1", CreatedDate = DateTime.UtcNow,
                CustomerID = Guid.NewGuid(), TimezoneID = Guid.NewGuid(), TextNumber = "", TextConfirmed = false
            };
            var user = NewUser("ann");
            Console.WriteLine($"Created user {user.UserName}: {(await users.CreateAsync(user, "Passw0rd!")).Succeeded}");
            await sp.GetRequiredService<RoleManager<ApplicationRole>>().CreateAsync(new ApplicationRole(Roles.Customer));
            // The role is created through RoleManager on the line above first; this store call
            // also takes the user's ID as its third argument.
            await sp.GetRequiredService<CYTARIXUserStore<UserIdentity>>().AddToRoleAsync(user, Roles.Customer, user.Id.Value);
            Console.WriteLine($"Roles of {user.UserName}: {string.Join(", ", await users.GetRolesAsync(user))}");

            var token = jwt.GenerateToken(user);
            // Validating the new token and reading the ID from its claims should give back
            // user.Id, which the next line prints beside it.
            var identity = (ClaimsIdentity)jwt.TokenHandler.ValidateToken(token, jwt.TokenValidationParameters, out _).Identity;
            Console.WriteLine($"JWT: {token}");
            Console.WriteLine($"User ID read back from the JWT: {identity.GetUserID()} (user {user.Id})");

            var duplicate = await users.CreateAsync(NewUser("ann2"), "Passw0rd!");
            Console.WriteLine($"Second user with the same email: {string.Join("; ", duplicate.Errors.Select(e => $"{e.Code}: {e.Description}"))}");
            // NewUser gives ann2 the same e-mail as ann, so 0 means the duplicate e-mail was
            // rejected and 1 means a second account was created.
            return duplicate.Succeeded ? 1 : 0;
        }
    }
}
