using EntityFramework.Exceptions.SqlServer;

using Microsoft.AspNetCore.Identity.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;

using Bravarel.Data.User;

namespace CYTARIX.Data.Context {
  public partial class CytarixContext(DbContextOptions<CytarixContext> options)
    : IdentityDbContext<UserIdentity, ApplicationRole, Guid,
      ApplicationUserClaim,
      UserRole,
      ApplicationUserLogin,
      ApplicationRoleClaim,
      ApplicationUserToken>(options) {
    /// <summary>
    /// Named constant for passing false where an "is required" flag is expected; any code reading
    /// it gets the value at compile time, so changing it needs those callers rebuilt.
    /// </summary>
    public const bool NOT_REQUIRED = false;

    /// <summary>
    /// Runs on every context instance, after the injected options are applied.
    /// </summary>
    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder) {
      // Maps SQL Server errors, such as unique or null violations, to typed exceptions thrown from
      // SaveChanges.
      optionsBuilder.UseExceptionProcessor();
      base.OnConfiguring(optionsBuilder);
    }
  }
}
