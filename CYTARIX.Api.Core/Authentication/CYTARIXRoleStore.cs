using Microsoft.AspNetCore.Identity.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using CYTARIX.Data.User;
using CYTARIX.Data.Context;
using CYTARIX.Data.Core;

namespace CYTARIX.Api.Core.Authentication;

/// <summary>
/// The context is created once from the factory and held for this store's whole life; the store
/// never disposes it itself.
/// </summary>
public class CYTARIXRoleStore(DbContextFactoryFacade<CytarixContext> dbContextFactory) :
    RoleStore<ApplicationRole, CytarixContext, Guid, UserRole, ApplicationRoleClaim>(dbContextFactory.CreateDbContext())
{
    /// <summary>
    /// Get the role id.
    /// </summary>
    /// <param name="role">The role.</param>
    /// <param name="cancellationToken">The <see cref="CancellationToken"/> used to propagate notifications that the operation should be canceled.</param>
    /// <returns>The Id of the role, if present.</returns>
    public Guid GetRoleIdAsync(ApplicationRole role, CancellationToken cancellationToken = new())
    {
        // Cancellation and disposal are checked before the arguments, so a cancelled or disposed
        // store throws even on a null role.
        cancellationToken.ThrowIfCancellationRequested();
        ThrowIfDisposed();
        if (role == null)
        {
            throw new ArgumentNullException(nameof(role));
        }

        // Role ids are nullable here, so a role that has not been given an id is rejected instead
        // of returning an empty Guid.
        if (!role.Id.HasValue)
        {
            throw new ArgumentNullException(nameof(role.Id));
        }

        return role.Id.Value;
    }

    /// <summary>
    /// Finds the role who has the specified ID as an asynchronous operation.
    /// </summary>
    /// <param name="id">The role ID to look for.</param>
    /// <param name="cancellationToken">The <see cref="CancellationToken"/> used to propagate notifications that the operation should be canceled.</param>
    /// <returns>A <see cref="Task{TResult}"/> that result of the look up.</returns>
    public Task<ApplicationRole?> FindByIdAsync(Guid id, CancellationToken cancellationToken = new())
    {
        cancellationToken.ThrowIfCancellationRequested();
        ThrowIfDisposed();
        // Returns null when no role has this id.
        return Roles.FirstOrDefaultAsync(u => u.Id.Equals(id), cancellationToken);
    }
}
