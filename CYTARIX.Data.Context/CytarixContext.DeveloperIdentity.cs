/*
 * Builds the Entity Framework Core mapping for the DeveloperIdentity entity. It uses the same
 * column limits, audit columns and child relationships as the analyst mapping. The difference is
 * that each developer is tied to a customer instead of an analyst level.
 */
namespace CYTARIX.Data.Context
{
	using CYTARIX.Data.Core.Extensions;
	using Microsoft.EntityFrameworkCore;
	using Microsoft.EntityFrameworkCore.Metadata.Builders;
	using CYTARIX.Data.User;

	public partial class CytarixContext
	{
		void ConfigureDeveloperIdentity(EntityTypeBuilder<DeveloperIdentity> b)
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

			b.ReqProperty(e => e.CustomerID);

			// As with analysts, these four collections use UserId as a required key and cast User
			// to this type. They use NoAction, so the database does not cascade an identity delete
			// into them.
			b.HasMany(e => e.Claims).WithOne(uc => uc.User as DeveloperIdentity).HasForeignKey(uc => uc.UserId).IsRequired().OnDelete(DeleteBehavior.NoAction);
			b.HasMany(e => e.Logins).WithOne(ul => ul.User as DeveloperIdentity).HasForeignKey(ul => ul.UserId).IsRequired().OnDelete(DeleteBehavior.NoAction);
			b.HasMany(e => e.Tokens).WithOne(ut => ut.User as DeveloperIdentity).HasForeignKey(ut => ut.UserId).IsRequired().OnDelete(DeleteBehavior.NoAction);
			b.HasMany(e => e.UserRoles).WithOne(e => e.User as DeveloperIdentity).HasForeignKey(ur => ur.UserId).IsRequired().OnDelete(DeleteBehavior.NoAction);

			// The customer side gets no collection of developers. NoAction keeps a customer delete
			// from cascading to its developers.
			b.HasOne(e => e.Customer).WithMany().HasForeignKey(e => e.CustomerID).OnDelete(DeleteBehavior.NoAction);
		}
	}
}
