using Microsoft.AspNetCore.Identity.EntityFrameworkCore;
using CYTARIX.Data.Core;
using CYTARIX.Data.User;
using CYTARIX.Data.Context;
using System.Security.Claims;
using System.Collections.Generic;
using System.Threading.Tasks;
using System;
using System.Data;
using Microsoft.EntityFrameworkCore;
using Microsoft.AspNetCore.Identity;
using System.Threading;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using System.Linq.Expressions;
using System.Linq;

namespace CYTARIX.Api.Core.Authentication
{
    /// <summary>User store for managing user accounts </summary>
    public class CYTARIXUserStore<TIdentityUser> : UserStore<TIdentityUser,
                                                         ApplicationRole,
                                                         CytarixContext,
                                                         Guid,
                                                         ApplicationUserClaim,
                                                         UserRole,
                                                         ApplicationUserLogin,
                                                         ApplicationUserToken,
                                                         ApplicationRoleClaim>
        where TIdentityUser : IdentityUser<Guid>
    {

        private readonly DbContextFactoryFacade<CytarixContext> _dbContextFactory;

        /// <summary> Create a new instance of CYTARIXUserStore </summary>
        public CYTARIXUserStore(DbContextFactoryFacade<CytarixContext> dbContextFactory)
            : base(dbContextFactory.CreateDbContext()) => _dbContextFactory = dbContextFactory;


        /// <summary>
        /// Finds and returns a user, if any, who has the specified user ID.
        /// </summary>
        /// <param name="userId">The user ID to search for.</param>
        /// <param name="cancellationToken">The <see cref="CancellationToken"/> used to propagate notifications that the operation should be canceled.</param>
        /// <returns>
        /// The <see cref="Task"/> that represents the asynchronous operation, containing the user matching the specified <paramref name="userId"/> if it exists.
        /// </returns>
        public Task<TIdentityUser> FindByIdAsync(Guid userId, CancellationToken cancellationToken = default(CancellationToken))
        {
            cancellationToken.ThrowIfCancellationRequested();
            ThrowIfDisposed();
            // FindAsync returns a tracked entity without a query when one is already loaded, and
            // null when no user has the id.
            return Context.Set<TIdentityUser>().FindAsync(new object[] { userId }, cancellationToken).AsTask();
        }

        /// <summary>
        /// Add the user in the specified role and save.
        /// </summary>
        public Task AddToRoleAsync(TIdentityUser user, string roleName, Guid createdByID)
        {
            // Single throws if no role or more than one role has this name.
            ApplicationRole role = Context.Set<ApplicationRole>().Where(mr => mr.Name == roleName).Single();

            var userRoles = Context.Set<UserRole>();
            // CreatedByID records which user made the assignment; the row is saved by the
            // SaveChangesAsync call below.
            userRoles.Add(new UserRole { RoleId = role.Id.Value, UserId = user.Id, CreatedByID = createdByID });

            return Context.SaveChangesAsync();
        }


        public async Task<IList<UserRole>> GetUserRolesAsync(TIdentityUser user, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Both Role and User are loaded with each row so callers can read role and user
            // details without more queries.
            return await Context.Set<UserRole>().Include(ur => ur.Role).Include(ur => ur.User).Where(ur => ur.UserId == user.Id).ToListAsync(cancellationToken);
        }


        /// <summary>
        /// Update a user. Note: the 3rd parameter has been included as a workaround as AspNetCore does not have the ability to exclude certain field edits/changes.
        /// </summary>
        public async Task<IdentityResult> UpdateAsync(TIdentityUser user, Action<EntityEntry<TIdentityUser>> entityEntryModifier, CancellationToken cancellationToken = default(CancellationToken))
        {
            cancellationToken.ThrowIfCancellationRequested();
            ThrowIfDisposed();

            if (user == null)
            {
                throw new ArgumentNullException(nameof(user));            
            }

            Context.Attach(user);
            // A new stamp means any other holder of the earlier stamp fails its next save; it is
            // set before Update so the new value is part of the saved row.
            user.ConcurrencyStamp = Guid.NewGuid().ToString();
            var entityEntry = Context.Update(user);
            // Runs after Update marks every property modified, so the caller can clear individual
            // properties and keep them out of the UPDATE.
            entityEntryModifier.Invoke(entityEntry);
            try
            {
                await SaveChanges(cancellationToken);

            }
            catch (DbUpdateConcurrencyException)
            {
                // Another edit saved first, so this reports a failed result instead of throwing to
                // the caller.
                return IdentityResult.Failed(ErrorDescriber.ConcurrencyFailure());
            }
            return IdentityResult.Success;
        }

    }
}
