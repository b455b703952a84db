/*
 * Builds the Entity Framework Core mapping for the AnalystIdentity entity as one method of the
 * partial context class. It marks which properties are required and caps the length of the string
 * columns. It also maps the creation and deletion columns. It then links each analyst to four
 * child collections and to one analyst level.
 */
namespace CYTARIX.Data.Context
{
	using CYTARIX.Data.Core.Extensions;
	using Microsoft.EntityFrameworkCore;
	using Microsoft.EntityFrameworkCore.Metadata.Builders;
	using CYTARIX.Data.User;
	using static Microsoft.EntityFrameworkCore.SqlServerPropertyBuilderExtensions;

	public partial class CytarixContext
	{
        void ConfigureAnalystIdentity(EntityTypeBuilder<AnalystIdentity> b)
        {
            b.ReqProperty(e => e.Id);

            b.ReqProperty(e => e.UserName).HasMaxLength(75);
            b.ReqProperty(e => e.NormalizedUserName).HasMaxLength(75);
            b.ReqProperty(e => e.IdentityType).HasMaxLength(15);

            b.Property(e => e.PhoneNumber).HasPhoneLength(20);
            b.ReqProperty(e => e.Email).HasEmailLength(150);
            b.ReqProperty(e => e.NormalizedEmail).HasEmailLength(150);
            b.ReqProperty(e => e.ClientIPAddress).HasIPLength(64);

            b.ReqProperty(e => e.SecurityStamp).HasMaxLength(150);
            b.Property(e => e.PasswordHash).HasMaxLength(150);
            b.Property(e => e.ForgotPasswordCode).HasMaxLength(50);
            b.ReqProperty(e => e.ConcurrencyStamp).HasConcurrencyLength(75);

            b.ReqProperty(e => e.CreatedByID);
            b.CreatedDate(true);

            b.Property(e => e.DeletedByID);
            b.Property(e => e.DeletedDate);

            // IsSparse is the SQL Server sparse-column option, which stores null values without
            // using space in the row.
            b.ReqProperty(e => e.AnalystLevelID).IsSparse(true);

            // The four child collections all use UserId as a required foreign key. The cast in
            // WithOne is there because the children's User navigation is typed more broadly than
            // AnalystIdentity. With NoAction, the database does not cascade an identity delete
            // into these rows.
            b.HasMany(e => e.Claims).WithOne(uc => uc.User as AnalystIdentity).HasForeignKey(uc => uc.UserId).IsRequired().OnDelete(DeleteBehavior.NoAction);
            b.HasMany(e => e.Logins).WithOne(ul => ul.User as AnalystIdentity).HasForeignKey(ul => ul.UserId).IsRequired().OnDelete(DeleteBehavior.NoAction);
            b.HasMany(e => e.Tokens).WithOne(ut => ut.User as AnalystIdentity).HasForeignKey(ut => ut.UserId).IsRequired().OnDelete(DeleteBehavior.NoAction);
            b.HasMany(e => e.UserRoles).WithOne(e => e.User as AnalystIdentity).HasForeignKey(ur => ur.UserId).IsRequired().OnDelete(DeleteBehavior.NoAction);

            // WithMany() with no argument gives the level no collection of its analysts. NoAction
            // keeps a level delete from cascading to the analysts that reference it.
            b.HasOne(e => e.AnalystLevel).WithMany().HasForeignKey(e => e.AnalystLevelID).IsRequired().OnDelete(DeleteBehavior.NoAction);
        }
	}
}
