using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Identity.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Bravarel.Data;
using Bravarel.Data.Collections;
using Bravarel.Data.Excel;
using Bravarel.Data.Export;
using Bravarel.Data.User;
using CYTARIX.Data.Core;
using CYTARIX.Data.Core.Extensions;
using System.Linq.Expressions;

namespace CYTARIX.Data.Context

{
    public partial class CytarixContext : IdentityDbContext<UserIdentity, ApplicationRole, Guid, ApplicationUserClaim, UserRole, ApplicationUserLogin, ApplicationRoleClaim, ApplicationUserToken>
    {
        #region Model Configuration
        /// <summary>
        /// Configures the sales user table on top of the Identity schema. The generic arguments fix
        /// the key type to Guid, so every UserId foreign key below is a Guid.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder builder)
        {
            // Must run first so the base Identity mappings exist before the lengths and
            // relationships below reconfigure them.
            base.OnModelCreating(builder);  

            // The manager link uses NoAction on delete, so a manager row cannot be removed while
            // users still reference it. Each user must have a manager, because the foreign key is
            // required.
            builder.Entity<SalesIdentity>(e =>
            {
                e.ReqProperty(e => e.Id);
                e.ReqProperty(e => e.UserName).HasMaxLength(75);
                e.ReqProperty(e => e.NormalizedUserName).HasMaxLength(75);
                e.ReqProperty(e => e.IdentityType).HasMaxLength(15);
                e.Property(e => e.PhoneNumber).HasPhoneLength();

                e.ReqProperty(e => e.Email).HasEmailLength();
                e.ReqProperty(e => e.IsManager).HasEmailLength().IsSparse();

                e.ReqProperty(e => e.NormalizedEmail).HasEmailLength();
                e.ReqProperty(e => e.ClientIPAddress).HasIPLength();
                e.ReqProperty(e => e.SecurityStamp).HasMaxLength(150);
                e.Property(e => e.PasswordHash).HasMaxLength(150);
                e.Property(e => e.ForgotPasswordCode).HasMaxLength(50);
                // The length must hold whatever the Identity store writes to this column on each
                // update.
                e.ReqProperty(e => e.ConcurrencyStamp).HasConcurrencyLength();
                e.ReqProperty(e => e.CreatedByID);
                e.CreatedDate();
                e.Property(e => e.DeletedByID);
                e.Property(e => e.DeletedDate);

                //account Managers
                e.HasOne(e => e.Manager).WithMany().HasForeignKey(e => e.ManagerID).OnDelete(DeleteBehavior.NoAction).IsRequired();

                //User Claims
                e.HasMany(e => e.Claims).WithOne().HasForeignKey(uc => uc.UserId).IsRequired();

                //User Logins
                e.HasMany(e => e.Logins).WithOne().HasForeignKey(ul => ul.UserId).IsRequired();

                //User Tokens
                e.HasMany(e => e.Tokens).WithOne().HasForeignKey(ut => ut.UserId).IsRequired();

                //User Roles
                e.HasMany(e => e.UserRoles).WithOne().HasForeignKey(ur => ur.UserId).IsRequired();
                // Indexes the manager flag so lookups of managers avoid a full table scan.
                e.HasIndex(e => e.IsManager);
            });
        }
        #endregion
    }
}
