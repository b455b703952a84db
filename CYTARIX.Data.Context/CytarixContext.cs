/*
 * Defines the Entity Framework Core model for a SQL Server database. A single context exposes one
 * set per entity and puts the ASP.NET Core Identity tables, with Guid keys, on a custom identity
 * hierarchy. OnConfiguring adds the exception processor, so constraint errors from the database
 * come back as typed exceptions. OnModelCreating builds the model once per context type, using
 * shared builder extensions for created, modified and deleted columns and for phone, email, IP and
 * concurrency lengths. All identity types share one table split by a short discriminator, and many
 * relationships use NoAction, so deleting a referenced row fails in the database instead of
 * cascading.
 */
using EntityFramework.Exceptions.SqlServer;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Identity.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using CYTARIX.Data.Analysis;
using CYTARIX.Data.Api;
using CYTARIX.Data.Customers;
using CYTARIX.Data.Environments;
using CYTARIX.Data.Incidents;
using CYTARIX.Data.Issues;
using CYTARIX.Data.Meta;
using CYTARIX.Data.Trace;
using CYTARIX.Data.User;
using CYTARIX.Data.Core.Extensions;
using Environment = CYTARIX.Data.Environments.Environment;

namespace CYTARIX.Data.Context;

using Profiler = CYTARIX.Data.Profiler.Profiler;

public partial class CytarixContext(DbContextOptions<CytarixContext> options) : IdentityDbContext<
    UserIdentity, ApplicationRole, Guid,
    ApplicationUserClaim, UserRole, ApplicationUserLogin,
    ApplicationRoleClaim, ApplicationUserToken>(options)
{
    /// <summary>
    /// As a public const, this value is compiled into every assembly that reads it, so changing it
    /// only takes effect once those callers are rebuilt.
    /// </summary>
    public const bool NOT_REQUIRED = false;

    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
    {
        // Translates SQL Server errors raised during SaveChanges into typed exceptions such as
        // UniqueConstraintException, ReferenceConstraintException, CannotInsertNullException and
        // MaxLengthExceededException, so callers can catch them without parsing SQL error numbers.
        optionsBuilder.UseExceptionProcessor();
        base.OnConfiguring(optionsBuilder);
    }

    /// <summary>
    /// The default! initialisers only silence nullable warnings; DbContext assigns each public
    /// DbSet property when the context is constructed.
    /// </summary>
    public DbSet<ApiKey> ApiKey { get; set; } = default!;
    public DbSet<ApiSession> ApiSession { get; set; } = default!;
    public DbSet<AnalystLevel> AnalystLevel { get; set; } = default!;
    /// <summary>
    /// By convention EF Core names a table after its DbSet property, and nothing below calls
    /// ToTable for this type, so the table takes the property name AnalystPhase rather than the
    /// type name.
    /// </summary>
    public DbSet<AnalysisPhase> AnalystPhase { get; set; } = default!;
    public DbSet<Customer> Customer { get; set; } = default!;
    public DbSet<ContactHelp> ContactHelp { get; set; } = default!;
    public DbSet<State> State { get; set; } = default!;
    public DbSet<Timezone> Timezone { get; set; } = default!;
    public DbSet<UserKnowledgeMilestone> UserKnowledgeMilestone { get; set; } = default!;
    public DbSet<CustomerContact> CustomerContact { get; set; } = default!;
    /// <summary>
    /// The same naming convention applies here: the table takes the property name
    /// EnterpriseContact, not PublicEnterpriseContact.
    /// </summary>
    public DbSet<PublicEnterpriseContact> EnterpriseContact { get; set; } = default!;
    public DbSet<EnterpriseHelp> EnterpriseHelp { get; set; } = default!;
    public DbSet<TraceAnalysis> TraceAnalysis { get; set; } = default!;
    public DbSet<TraceOwnershipChain> TraceOwnershipChain { get; set; } = default!;
    public DbSet<ProblemDescription> ProblemDescription { get; set; } = default!;
    public DbSet<Reproducibility> Reproducibility { get; set; } = default!;
    public DbSet<Profiler> Profiler { get; set; } = default!;
    public DbSet<PullRequest> PullRequest { get; set; } = default!;
    public DbSet<Application> Application { get; set; } = default!;
    public DbSet<Machine> Machine { get; set; } = default!;
    public DbSet<Environment> Environment { get; set; } = default!;
    public DbSet<Urgency> Urgency { get; set; } = default!;
    public DbSet<TraceFile> TraceFile { get; set; } = default!;
    public DbSet<AnonymousIdentity> AnonymousIdentity { get; set; } = default!;
    /// <summary>
    /// These identity sets all read the single Identity table; each one filters rows by the
    /// IdentityType discriminator mapped further down.
    /// </summary>
    public DbSet<UserIdentity> UserIdentity { get; set; } = default!;
    public DbSet<AnalystIdentity> AnalystIdentity { get; set; } = default!;
    public DbSet<DeveloperIdentity> DeveloperIdentity { get; set; } = default!;
    public DbSet<SalesIdentity> SalesIdentity { get; set; } = default!;
    public DbSet<ApplicationRole> ApplicationRole { get; set; } = default!;
    public DbSet<ApplicationRoleClaim> ApplicationRoleClaim { get; set; } = default!;
    public DbSet<ApplicationUserClaim> ApplicationUserClaim { get; set; } = default!;
    public DbSet<ApplicationUserLogin> ApplicationUserLogin { get; set; } = default!;
    public DbSet<ApplicationUserToken> ApplicationUserToken { get; set; } = default!;
    public DbSet<UserRole> UserRole { get; set; } = default!;

    /// <summary>
    /// Configure the model.
    /// </summary>
    /// <param name="modelBuilder">The model builder</param>
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // The base Identity mappings are not applied: they key UserIdentity, while the shared
        // Identity table is rooted at AnonymousIdentity, and the blocks below map every Identity
        // type themselves. Passkeys, which only the newest Identity schema holds, have no table.
        modelBuilder.Ignore<IdentityUserPasskey<Guid>>();
        // No key is configured for ApiKey, so EF Core's key convention must find one on the class.
        modelBuilder.Entity<ApiKey>(b =>
        {
            // The created and deleted columns are configured by the shared extensions.
            // Entities with a Deleted flag keep rows and mark them instead of removing them.
            b.CreatedDate();
            b.DeletedDate();
        });

        // Sessions get an explicit key because they are tied to an ApiKey through the required
        // ApiKeyID below.
        modelBuilder.Entity<ApiSession>(b =>
        {
            b.HasKey(e => e.ID);
            b.ReqProperty(e => e.ApiKeyID).IsRequired();

            b.DeletedDate();

            // With ClientSetNull the database takes no action on delete; EF only nulls ApiKeyID on
            // sessions it is tracking. An ApiKey whose sessions still exist in the database
            // therefore cannot be hard-deleted while those rows reference it.
            b.HasOne(apis => apis.ApiKey).WithMany(apik => apik.Sessions).HasForeignKey(apis => apis.ApiKeyID).IsRequired()
                .OnDelete(DeleteBehavior.ClientSetNull);
        });

        modelBuilder.Entity<AnalysisPhase>(b =>
        {
            // Maps to a non-null nvarchar(50). Saving a 51-character name fails, and the exception
            // processor surfaces it as MaxLengthExceededException.
            b.ReqProperty(e => e.Name).HasMaxLength(50).IsUnicode().IsRequired();
        });

        modelBuilder.Entity<Customer>(b =>
        {
            // ValueGeneratedNever means the caller must assign the ID before insert. Two new
            // customers left with the same default ID collide on the key, which surfaces as
            // UniqueConstraintException.
            b.ReqProperty(e => e.ID).ValueGeneratedNever().IsRequired();
            b.ReqProperty(e => e.Name).HasMaxLength(50).IsUnicode().IsRequired();
            // No navigation is declared on the owner side. Deleting a user who still owns
            // customers is rejected by the database rather than cascading.
            b.HasOne(e => e.AccountOwner).WithMany().HasForeignKey(e => e.AccountOwnerUserID).OnDelete(DeleteBehavior.NoAction);

            b.CreatedDate();
            b.ModifiedDate();
            b.DeletedDate();
        });

        // Address has no DbSet property. Configuring it here still puts it in the model, and it is
        // reachable through Set<Address>().
        modelBuilder.Entity<Address>(b =>
        {
            b.ReqProperty(e => e.ID).IsRequired();
            b.ReqProperty(e => e.Country).HasMaxLength(50).IsUnicode();
            b.ReqProperty(e => e.Line1).HasMaxLength(350).IsUnicode();
            b.ReqProperty(e => e.Line2).HasMaxLength(350).IsUnicode();
            b.ReqProperty(e => e.City).HasMaxLength(50).IsUnicode().IsRequired();
            b.ReqProperty(e => e.PostalCode).HasMaxLength(50);
            // StateCode points at State's primary key, so its type must match that key. WithMany()
            // leaves State without a collection of addresses.
            b.HasOne(e => e.State).WithMany().HasForeignKey(e => e.StateCode);

            b.CreatedDate();
            b.ModifiedDate();
            b.DeletedDate();
        });


        modelBuilder.Entity<State>(b =>
        {
            // Name is Unicode.
            b.ReqProperty(e => e.Name).HasMaxLength(50).IsUnicode();
        });

        modelBuilder.Entity<Timezone>(b =>
        {
            b.ReqProperty(e => e.Name).HasMaxLength(50).IsUnicode().IsRequired();
            // The abbreviation is limited to 10 characters.
            b.ReqProperty(e => e.Abbreviation).HasMaxLength(10).IsUnicode().IsRequired();
        });

        modelBuilder.Entity<CustomerContact>(b =>
        {
            // Uses the shared phone-length extension with its default length, unlike the explicit
            // lengths given to the identity phone columns.
            b.HasPhoneLength(e => e.Phone);

            b.CreatedDate();
            b.ModifiedDate();
            b.DeletedDate();
        });

        modelBuilder.Entity<PublicEnterpriseContact>(b =>
        {
            // A public enterprise contact must supply company and phone.
            b.ReqProperty(e => e.Company).HasMaxLength(150).IsRequired();
            b.ReqProperty(e => e.Phone).HasMaxLength(50).HasPhoneLength(15).IsRequired();
        });

        modelBuilder.Entity<TraceAnalysis>(b =>
        {
            b.CreatedDate();
            b.DeletedDate();
        });

        // The ID is supplied by the caller, as for Customer; the three date extensions add the
        // audit columns.
        modelBuilder.Entity<ProblemDescription>(b =>
        {
            b.ReqProperty(e => e.ID).ValueGeneratedNever().IsRequired();

            b.CreatedDate();
            b.ModifiedDate();
            b.DeletedDate();
        });

        modelBuilder.Entity<Reproducibility>(b =>
        {
            b.ReqProperty(e => e.Name).HasMaxLength(50).IsUnicode().IsRequired();
        });

        // Like Address, Issue is only in the model because it is configured here, since the
        // context has no DbSet for it.
        modelBuilder.Entity<Issue>(b =>
        {
            b.CreatedDate();
            b.DeletedDate();
        });

        modelBuilder.Entity<PullRequest>(b =>
        {
            b.CreatedDate();
            b.DeletedDate();
        });

        modelBuilder.Entity<Application>(b =>
        {
            b.CreatedDate();
            b.DeletedDate();
        });

        modelBuilder.Entity<Machine>(b =>
        {
            b.CreatedDate();
            b.DeletedDate();
        });

        modelBuilder.Entity<Environment>(b =>
        {
            b.ReqProperty(e => e.Name).HasMaxLength(50).IsUnicode().IsRequired();
        });

        modelBuilder.Entity<TraceFile>(b =>
        {
            b.ReqProperty(e => e.ID);
            // FileType is non-null, so a trace file cannot be saved without one; a violation
            // surfaces as CannotInsertNullException.
            b.ReqProperty(e => e.FileType).IsRequired();

            b.CreatedDate();
            b.DeletedDate();
        });

        modelBuilder.Entity<TraceEscalation>(b =>
        {
            // TraceID is the foreign key to TraceFile. A trace file that still has escalations
            // cannot be deleted at database level.
            b.HasOne(e => e.TraceFile).WithMany().HasForeignKey(e => e.TraceID).OnDelete(DeleteBehavior.NoAction);
            b.CreatedDate();
        });

        modelBuilder.Entity<AnonymousIdentity>(b =>
        {
            // AnonymousIdentity is the root of the identity hierarchy, so the table name and the
            // discriminator must be configured on this type.
            b.ReqProperty(au => au.CreatedDate);
            // Every identity type shares this one table, told apart by IdentityType.
            b.ToTable("Identity");
            // Each subtype is tagged by its IdentityTypes member cast to short; for example, a row
            // holding the Analyst value is materialised as AnalystIdentity. A new subtype needs
            // its own HasValue entry. Renumbering an enum member would reinterpret rows already
            // stored.
            b.HasDiscriminator(au => au.IdentityType)
                .HasValue<AnonymousIdentity>((short)IdentityTypes.Anonymous)
                .HasValue<UserIdentity>((short)IdentityTypes.User)
                .HasValue<AnalystIdentity>((short)IdentityTypes.Analyst)
                .HasValue<DeveloperIdentity>((short)IdentityTypes.Developer)
                .HasValue<SalesIdentity>((short)IdentityTypes.Sales);
        });

        modelBuilder.Entity<UserIdentity>(b =>
        {
            b.ReqProperty(e => e.Id);
            b.ReqProperty(e => e.UserName).HasMaxLength(75);
            b.ReqProperty(e => e.NormalizedUserName).HasMaxLength(75);
            b.ReqProperty(e => e.IdentityType).HasMaxLength(15);
            b.Property(e => e.PhoneNumber).HasPhoneLength(20);
            b.ReqProperty(e => e.Email).HasEmailLength(150);
            b.ReqProperty(e => e.NormalizedEmail).HasEmailLength(150);
            // Same 64-character ceiling as AnonymousIdentity.IPAddress, so both columns take the
            // same values, IPv6 addresses included.
            b.ReqProperty(e => e.ClientIPAddress).HasIPLength(64);
            b.ReqProperty(e => e.SecurityStamp).HasMaxLength(150);
            b.Property(e => e.PasswordHash).HasMaxLength(150);
            b.ReqProperty(e => e.ConcurrencyStamp).HasConcurrencyLength(75);
            b.ReqProperty(e => e.CustomerID);
            b.ReqProperty(e => e.TextNumber);
            b.ReqProperty(e => e.TextConfirmed);

            b.Property(e => e.ForgotPasswordCode).HasMaxLength(50);
            b.Property(e => e.EmailVerificationCode);
            b.Property(e => e.PhoneVerificationCode);
            b.Property(e => e.TextVerificationCode);
            b.Property(e => e.UnvalidatedEmail);
            b.Property(e => e.UnvalidatedPhoneNumber);
            b.Property(e => e.UnvalidatedTextNumber);
            // TimezoneID is declared as a plain property, but the relationship below marks the
            // Timezone link as required.
            b.Property(e => e.TimezoneID);
            b.Property(e => e.EmailAnalysisResults);
            b.Property(e => e.TextAnalysisResults);
            b.Property(e => e.ContactPriorityInternal);

            b.CreatedDate(true);

            b.Property(e => e.DeletedByID);
            b.Property(e => e.DeletedDate);

            // Every user needs a CustomerID, and a customer with users cannot be deleted in the
            // database.
            b.HasOne(e => e.Customer).WithMany().HasForeignKey(uc => uc.CustomerID).IsRequired()
                .OnDelete(DeleteBehavior.NoAction);
            b.HasOne(e => e.Timezone).WithMany().HasForeignKey(uc => uc.TimezoneID).IsRequired()
                .OnDelete(DeleteBehavior.NoAction);
            // The as-cast points each claim's User navigation at this entity type, so the claim,
            // login, token and role links below all hang off UserIdentity through their UserId.
            b.HasMany(e => e.Claims).WithOne(uc => uc.User as UserIdentity).HasForeignKey(uc => uc.UserId).IsRequired()
                .OnDelete(DeleteBehavior.NoAction);
            b.HasMany(e => e.Logins).WithOne(ul => ul.User as UserIdentity).HasForeignKey(ul => ul.UserId).IsRequired()
                .OnDelete(DeleteBehavior.NoAction);
            b.HasMany(e => e.Tokens).WithOne(ut => ut.User as UserIdentity).HasForeignKey(ut => ut.UserId).IsRequired()
                .OnDelete(DeleteBehavior.NoAction);
            b.HasMany(e => e.UserRoles).WithOne(e => e.User as UserIdentity).HasForeignKey(ur => ur.UserId).IsRequired()
                .OnDelete(DeleteBehavior.NoAction);
            b.HasOne(e => e.Timezone).WithMany().HasForeignKey(uc => uc.TimezoneID).IsRequired()
                .OnDelete(DeleteBehavior.NoAction);
        });

        // A user holds a role once: the link is keyed by the user and role pair.
        modelBuilder.Entity<UserRole>(b => b.HasKey(e => new { e.UserId, e.RoleId }));

        // The sales user table sits on top of the Identity schema. The generic arguments fix the
        // key type to Guid, so every UserId foreign key below is a Guid.
        // The manager link uses NoAction on delete, so a manager row cannot be removed while
        // users still reference it. Each user must have a manager, because the foreign key is
        // required.
        modelBuilder.Entity<SalesIdentity>(b =>
        {
            // The sales mapping repeats the Identity column setup for the sales subtype, but calls
            // the length extensions without explicit values.
            b.ReqProperty(e => e.Id);
            b.ReqProperty(e => e.UserName).HasMaxLength(75);
            b.ReqProperty(e => e.NormalizedUserName).HasMaxLength(75);
            b.ReqProperty(e => e.IdentityType).HasMaxLength(15);
            b.Property(e => e.PhoneNumber).HasPhoneLength();

            b.ReqProperty(e => e.Email).HasEmailLength();
            // IsSparse makes this a SQL Server sparse column, which stores NULL values without
            // using space.
            b.ReqProperty(e => e.IsManager).HasEmailLength().IsSparse();

            b.ReqProperty(e => e.NormalizedEmail).HasEmailLength();
            b.ReqProperty(e => e.ClientIPAddress).HasIPLength();
            b.ReqProperty(e => e.SecurityStamp).HasMaxLength(150);
            b.Property(e => e.PasswordHash).HasMaxLength(150);
            b.Property(e => e.ForgotPasswordCode).HasMaxLength(50);
            b.ReqProperty(e => e.ConcurrencyStamp).HasConcurrencyLength();
            b.ReqProperty(e => e.CreatedByID);
            b.CreatedDate();
            b.Property(e => e.DeletedByID);
            b.Property(e => e.DeletedDate);

            //account Managers
            b.HasOne(e => e.Manager).WithMany().HasForeignKey(e => e.ManagerID).OnDelete(DeleteBehavior.NoAction).IsRequired();

            //User Claims
            b.HasMany(e => e.Claims).WithOne().HasForeignKey(uc => uc.UserId).IsRequired();

            //User Logins
            b.HasMany(e => e.Logins).WithOne().HasForeignKey(ul => ul.UserId).IsRequired();

            //User Tokens
            b.HasMany(e => e.Tokens).WithOne().HasForeignKey(ut => ut.UserId).IsRequired();

            //User Roles
            b.HasMany(e => e.UserRoles).WithOne().HasForeignKey(ur => ur.UserId).IsRequired();
            // The IsManager index serves lookups that filter identities by whether they are
            // managers.
            b.HasIndex(e => e.IsManager);
        });

        // The analyst and developer mappings are passed as method groups; each receives the same
        // typed EntityTypeBuilder that the inline lambdas above get.
        modelBuilder.Entity<AnalystIdentity>(ConfigureAnalystIdentity);
        modelBuilder.Entity<DeveloperIdentity>(ConfigureDeveloperIdentity);
    }
}
