using Microsoft.AspNetCore.Identity.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Bravarel.Data.Analysis;
using Bravarel.Data.Api;
using Bravarel.Data.Customers;
using Bravarel.Data.Environments;
using Bravarel.Data.Incidents;
using Bravarel.Data.Issues;
using Bravarel.Data.Logging;
using Bravarel.Data.Meta;
using Bravarel.Data.Profiler;
using Bravarel.Data.Trace;
using Bravarel.Data.User;
using CYTARIX.Data.Core.Extensions;
using Environment = Bravarel.Data.Environments.Environment;

namespace CYTARIX.Data.Context;

/// <summary>
/// Identity context keyed by Guid. The custom claim, role, login and token types given here are the
/// ones the user relationships below point at, so they must stay in step with the generic
/// arguments.
/// </summary>
public class CytarixContext(DbContextOptions<CytarixContext> options) : IdentityDbContext<
    UserIdentity, ApplicationRole, Guid,
    ApplicationUserClaim, UserRole, ApplicationUserLogin,
    ApplicationRoleClaim, ApplicationUserToken>(options)
{
    /// <summary>
    /// Each table is named after its DbSet property, not its entity type, so renaming a property
    /// renames its table. For example, AnalystPhase holds AnalysisPhase rows.
    /// </summary>
    public DbSet<ApiKey> ApiKey { get; set; } = default!;
    public DbSet<ApiSession> ApiSession { get; set; } = default!;
    public DbSet<AnalystLevel> AnalystLevel { get; set; } = default!;
    public DbSet<AnalysisPhase> AnalystPhase { get; set; } = default!;
    public DbSet<Customer> Customer { get; set; } = default!;
    public DbSet<ContactHelp> ContactHelp { get; set; } = default!;
    public DbSet<State> State { get; set; } = default!;
    public DbSet<Timezone> Timezone { get; set; } = default!;
    public DbSet<UserKnowledgeMilestone> UserKnowledgeMilestone { get; set; } = default!;
    public DbSet<CustomerContact> CustomerContact { get; set; } = default!;
    public DbSet<PublicEnterpriseContact> EnterpriseContact { get; set; } = default!;
    public DbSet<PublicCustomerContact> PublicCustomerContact { get; set; } = default!;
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
        modelBuilder.Entity<ApiKey>(b =>
        {
            b.ReqProperty(e => e.UserId).HasMaxLength(50);
            b.ReqProperty(e => e.Key).HasMaxLength(50).IsUnicode().IsRequired();
            b.ReqProperty(e => e.Name).HasMaxLength(255).IsUnicode();
            b.ReqProperty(e => e.Active);
            b.ReqProperty(e => e.Deleted);

            // The created, modified and deleted columns are configured by the shared extensions.
            // Entities with a Deleted flag keep rows and mark them instead of removing them.
            b.CreatedDate();
            b.ModifiedDate();
            b.DeletedDate();
        });

        modelBuilder.Entity<ApiSession>(b =>
        {
            // The session key is the lookup value for a session. It is kept within 50 characters,
            // like the API key it hangs off.
            b.ReqProperty(e => e.SessionKey).HasMaxLength(50).IsUnicode().IsRequired();
            b.ReqProperty(e => e.SessionStart);
            b.ReqProperty(e => e.LastAccessTime);
            b.ReqProperty(e => e.ExpireTime);
            b.ReqProperty(e => e.MaxExpireTime);
            b.ReqProperty(e => e.UserID).HasMaxLength(50).IsRequired();
            b.ReqProperty(e => e.Deleted);
            // Every session must belong to exactly one API key. See the relationship below for
            // what this means when the key is deleted.
            b.ReqProperty(e => e.ApiKeyID).IsRequired();

            b.CreatedDate();
            b.ModifiedDate();
            b.DeletedDate();

            // A required key with ClientSetNull adds no cascade in the database. Deleting an
            // ApiKey that still has sessions leaves dependents that cannot be nulled, so clear or
            // remove the sessions first.
            b.HasOne(apis => apis.ApiKey).WithMany(apik => apik.ApiSessions).HasForeignKey(apis => apis.ApiKeyID).IsRequired()
                .OnDelete(DeleteBehavior.ClientSetNull);
        });

        modelBuilder.Entity<AnalysisPhase>(b =>
        {
            b.ReqProperty(e => e.Name).HasMaxLength(50).IsUnicode().IsRequired();
            b.ReqProperty(e => e.Deleted);
        });

        modelBuilder.Entity<AnalystLevel>(b =>
        {
            b.ReqProperty(e => e.Name).HasMaxLength(50).IsUnicode().IsRequired();
            b.ReqProperty(e => e.Deleted);
        });

        modelBuilder.Entity<Customer>(b =>
        {
            // The database never generates this key, so the caller must set ID before insert. A
            // repeated ID fails on the primary key, and a default value becomes an ordinary key
            // value.
            b.ReqProperty(e => e.ID).ValueGeneratedNever().IsRequired();
            b.ReqProperty(e => e.Name).HasMaxLength(50).IsUnicode().IsRequired();
            b.ReqProperty(e => e.Deleted);

            b.CreatedDate();
            b.ModifiedDate();
            b.DeletedDate();
        });

        // Address has no DbSet. Configuring it here is what brings it into the model, so removing
        // this block drops the table unless another entity still references it.
        modelBuilder.Entity<Address>(b =>
        {
            b.ReqProperty(e => e.ID).IsRequired();
            b.ReqProperty(e => e.Country).HasMaxLength(50).IsUnicode();
            b.ReqProperty(e => e.Line1).HasMaxLength(350).IsUnicode();
            b.ReqProperty(e => e.Line2).HasMaxLength(350).IsUnicode();
            b.ReqProperty(e => e.City).HasMaxLength(50).IsUnicode().IsRequired();
            b.ReqProperty(e => e.State).HasMaxLength(50).IsUnicode();
            b.ReqProperty(e => e.PostalCode).HasMaxLength(50);
            b.ReqProperty(e => e.Changed);

            // StateId has no CLR property and exists only as a shadow foreign key. Set it through
            // StateInfo or EF.Property, and query it the same way.
            b.HasOne(a => a.StateInfo).WithMany().HasForeignKey("StateId");

            b.CreatedDate();
            b.ModifiedDate();
            b.DeletedDate();
        });


        modelBuilder.Entity<State>(b =>
        {
            // Two-character state code. Name is optional and Unicode.
            b.ReqProperty(e => e.Code).HasMaxLength(2);
            b.ReqProperty(e => e.Name).HasMaxLength(50).IsUnicode();
        });

        modelBuilder.Entity<Timezone>(b =>
        {
            b.ReqProperty(e => e.Name).HasMaxLength(50).IsUnicode().IsRequired();
            b.ReqProperty(e => e.DisplayName).HasMaxLength(250).IsUnicode().IsRequired();
            // The abbreviation is limited to 10 characters. DisplayName allows 250 for the longer
            // human-readable label.
            b.ReqProperty(e => e.Abbreviation).HasMaxLength(10).IsUnicode().IsRequired();
        });

        modelBuilder.Entity<UserKnowledgeMilestone>(b =>
        {
            b.ReqProperty(e => e.Explanation).HasMaxLength(50).IsUnicode().IsRequired();
            b.ReqProperty(e => e.Deleted);
        });

        modelBuilder.Entity<KnowledgeMilestone>(b =>
        {
            // Name and Explanation are limited to 70 characters, and the property is not marked
            // Unicode, unlike most name columns in this model.
            b.ReqProperty(kc => kc.Name).HasMaxLength(70).IsRequired();
            b.ReqProperty(kc => kc.Explanation).HasMaxLength(70).IsRequired();
            // Ordering is required, so every milestone needs an explicit position and cannot
            // default to null.
            b.ReqProperty(kc => kc.Ordering).IsRequired();
            b.ReqProperty(kc => kc.Deleted).IsRequired();
        });

        modelBuilder.Entity<ContactHelp>(b =>
        {
            b.ReqProperty(e => e.Name).HasMaxLength(50).IsUnicode().IsRequired();
            b.ReqProperty(e => e.Deleted);
        });

        modelBuilder.Entity<EnterpriseHelp>(b =>
        {
            b.ReqProperty(e => e.Name).HasMaxLength(50).IsUnicode().IsRequired();
            b.ReqProperty(e => e.Deleted);
        });

        modelBuilder.Entity<ContactStatus>(b =>
        {
            b.ReqProperty(e => e.Name).HasMaxLength(100).IsUnicode().IsRequired();
            b.ReqProperty(e => e.Deleted);
        });

        modelBuilder.Entity<CustomerContact>(b =>
        {
            b.ReqProperty(ucc => ucc.ContactName).HasMaxLength(100).IsUnicode().IsRequired();
            b.ReqProperty(ucc => ucc.Email).HasMaxLength(250).HasEmailLength();
            b.HasPhoneLength(e => e.Phone);
            b.ReqProperty(ucc => ucc.ContactPriorityInternal).IsRequired();
            b.ReqProperty(ucc => ucc.Customer).IsRequired();
            b.ReqProperty(ucc => ucc.Deleted);

            b.CreatedDate();
            b.ModifiedDate();
            b.DeletedDate();
        });

        modelBuilder.Entity<DeveloperCount>(b =>
        {
            b.ReqProperty(e => e.Name).HasMaxLength(50).IsUnicode().IsRequired();
            b.ReqProperty(dev => dev.Deleted);
        });

        modelBuilder.Entity<PublicEnterpriseContact>(b =>
        {
            // A public enterprise contact must supply email, company and phone. Unlike
            // PublicCustomerContact, it has no Deleted flag configured here.
            b.ReqProperty(e => e.Email).HasMaxLength(150).HasEmailLength().IsRequired();
            b.ReqProperty(e => e.Company).HasMaxLength(150).IsRequired();
            // The column allows 50 characters, while HasPhoneLength is given 15.
            b.ReqProperty(e => e.Phone).HasMaxLength(50).HasPhoneLength(15).IsRequired();
            b.ReqProperty(e => e.Developers).IsRequired();

            b.CreatedDate();
            b.ModifiedDate();
            b.DeletedDate();
        });

        modelBuilder.Entity<PublicCustomerContact>(b =>
        {
            b.ReqProperty(e => e.Name).HasMaxLength(200).IsRequired();
            b.HasPhoneLength(e => e.Phone);
            b.ReqProperty(e => e.Email).HasMaxLength(150).HasEmailLength().IsRequired();
            b.ReqProperty(e => e.Deleted);

            b.CreatedDate();
            b.ModifiedDate();
            b.DeletedDate();
        });

        modelBuilder.Entity<TraceAnalysis>(b =>
        {
            // A length of int.MaxValue maps to nvarchar(max) on SQL Server, so note text is not
            // truncated. Max columns cannot be index key columns.
            b.ReqProperty(e => e.CustomerNotesHTML).HasMaxLength(int.MaxValue).IsRequired();
            // Required, so an analysis without technical notes must store an empty string, not
            // null.
            b.ReqProperty(e => e.TechnicalNotesHTML).HasMaxLength(int.MaxValue).IsRequired();
            // Minutes spent are stored as a plain number. They are summed with
            // TimeSpentInPhaseInMinutes only by code outside this model.
            b.ReqProperty(e => e.TimeSpentOnAnalysisInMinutes);
            b.ReqProperty(e => e.Deleted);

            b.CreatedDate();
            b.ModifiedDate();
            b.DeletedDate();
        });

        modelBuilder.Entity<TraceOwnershipChain>(b =>
        {
            b.ReqProperty(e => e.TimeSpentInPhaseInMinutes).IsRequired();
            b.ReqProperty(e => e.Deleted);

            b.CreatedDate();
            b.ModifiedDate();
            b.DeletedDate();
        });

        modelBuilder.Entity<ProblemDescription>(b =>
        {
            // The key is supplied by the caller, as for Customer. The row is expected to share its
            // ID with a row created elsewhere, not to get a new one.
            b.ReqProperty(e => e.ID).ValueGeneratedNever().IsRequired();
            // Unbounded HTML, stored as nvarchar(max) like the analysis notes.
            b.ReqProperty(e => e.HTMLText).HasMaxLength(int.MaxValue);
            b.ReqProperty(e => e.URL);
            b.ReqProperty(e => e.IncidentName);
            b.ReqProperty(e => e.TransactionDate);
            b.ReqProperty(e => e.Deleted);

            b.CreatedDate();
            b.ModifiedDate();
            b.DeletedDate();
        });

        modelBuilder.Entity<Reproducibility>(b =>
        {
            b.ReqProperty(e => e.Name).HasMaxLength(50).IsUnicode().IsRequired();
            b.ReqProperty(e => e.Deleted);
        });

        modelBuilder.Entity<Profiler>(b =>
        {
            b.ReqProperty(p => p.ID).HasMaxLength(50).HasSize(36);
            b.ReqProperty(p => p.Name).HasMaxLength(150).IsRequired();
            b.ReqProperty(p => p.Deleted).IsRequired();
        });

        modelBuilder.Entity<ProfilerCPUConfiguration>(b =>
        {
            b.ReqProperty(pc => pc.ID).HasMaxLength(50).HasSize(36);
            b.ReqProperty(pc => pc.CPUMhzLimitOrDefault());
            b.ReqProperty(pc => pc.CPUUsePercentLimit);
            b.ReqProperty(pc => pc.Deleted);
        });

        modelBuilder.Entity<ProfilerMemoryConfiguration>(b =>
        {
            b.ReqProperty(pm => pm.ID).HasMaxLength(50).HasSize(36).IsRequired();
            // Both the absolute limit in MB and the percentage limit are required on every memory
            // configuration.
            b.ReqProperty(pm => pm.MaxExecutionMemoryMB).IsRequired();
            b.ReqProperty(pm => pm.MaxExecutionMemoryPercent).IsRequired();
            b.ReqProperty(pm => pm.Deleted).IsRequired();

        });

        modelBuilder.Entity<ProfilerDefaultConfiguration>(b =>
        {
            b.ReqProperty(pd => pd.ID).HasMaxLength(50).HasSize(36);
            // Both limits are required, so a default configuration row must always carry explicit
            // values.
            b.ReqProperty(pd => pd.MemoryUploadLimitMB).IsRequired();
            b.ReqProperty(pd => pd.ConcurrentSubmissionLimit).IsRequired();
            b.ReqProperty(pd => pd.Deleted);
        });

        modelBuilder.Entity<Issue>(b =>
        {
            // ExceptionKey allows 300 characters, more than the 150 for the message and 250 for
            // the stack trace. Long traces must be cut before saving.
            b.ReqProperty(e => e.ExceptionKey).HasMaxLength(300).IsUnicode().IsRequired();
            b.ReqProperty(e => e.ExceptionMessage).HasMaxLength(150).IsUnicode().IsRequired();
            b.ReqProperty(e => e.ExceptionStackTrace).HasMaxLength(250).IsUnicode().IsRequired();
            b.ReqProperty(e => e.Deleted).IsRequired();

            b.CreatedDate();
            b.ModifiedDate();
            b.DeletedDate();
        });

        modelBuilder.Entity<PullRequest>(b =>
        {
            // A repository name and owner name together with PullNumber identify a pull request.
            // No uniqueness is declared here, so duplicates are not rejected by the database.
            b.ReqProperty(e => e.RepoName).HasMaxLength(256).IsUnicode().IsRequired();
            b.ReqProperty(e => e.OwnerName).HasMaxLength(100).IsUnicode().IsRequired();
            b.ReqProperty(e => e.PullNumber).IsRequired();
            b.ReqProperty(e => e.CreatedDateTimeOffset).IsRequired();
            b.ReqProperty(e => e.UpdatedDateTimeOffset).IsRequired();
            // The pull request state is stored as text of at most 20 characters and exposed
            // through StateInternal, so any new state name must fit that length.
            b.ReqProperty(e => e.StateInternal).HasMaxLength(20).IsUnicode().IsRequired();
            b.ReqProperty(e => e.ClosedDateTimeOffset);

            b.CreatedDate();
            b.ModifiedDate();
            b.DeletedDate();
        });

        modelBuilder.Entity<Application>(b =>
        {
            b.ReqProperty(e => e.Version).HasMaxLength(50).IsUnicode();
            b.ReqProperty(e => e.Deleted).IsRequired();

            b.CreatedDate();
            b.ModifiedDate();
            b.DeletedDate();
        });

        modelBuilder.Entity<Machine>(b =>
        {
            b.ReqProperty(e => e.MachineName).HasMaxLength(150).IsUnicode().IsRequired();
            b.ReqProperty(e => e.Deleted).IsRequired();

            b.CreatedDate();
            b.ModifiedDate();
            b.DeletedDate();
        });

        modelBuilder.Entity<Environment>(b =>
        {
            b.ReqProperty(e => e.Name).HasMaxLength(50).IsUnicode().IsRequired();
            b.ReqProperty(e => e.Deleted).IsRequired();
        });

        modelBuilder.Entity<Urgency>(b =>
        {
            b.ReqProperty(e => e.Name).HasMaxLength(50).IsUnicode().IsRequired();
            b.ReqProperty(e => e.Deleted);
        });

        modelBuilder.Entity<BlobContainer>(b =>
        {
            b.ReqProperty(e => e.FK_ConnectionString);
            b.ReqProperty(e => e.Name).HasMaxLength(50).IsUnicode().IsRequired();
            b.ReqProperty(e => e.ContainerUrl).HasMaxLength(150);
            b.ReqProperty(e => e.SasToken);
            b.ReqProperty(e => e.Deleted);

            // Same as for API sessions: the database does not cascade. Connection deletes need
            // their BlobContainers handled first, because the key cannot be set to null.
            b.HasOne(bc => bc.Connection).WithMany(cs => cs.BlobContainers).HasForeignKey(bc => bc.FK_ConnectionString)
                .IsRequired()
                .OnDelete(DeleteBehavior.ClientSetNull);
        });

        modelBuilder.Entity<TraceFile>(b =>
        {
            b.ReqProperty(e => e.ID);
            // OriginalName keeps the uploaded file name as sent, so it is Unicode.
            // FileContainerName is not, so it holds only non-Unicode text.
            b.ReqProperty(e => e.OriginalName).HasMaxLength(512).IsUnicode().IsRequired();
            b.ReqProperty(e => e.FileContainerName).HasMaxLength(512).IsRequired();
            // Blob URLs include container, path and possibly a query string, hence the 2000 limit,
            // far above the 512 allowed for names.
            b.ReqProperty(e => e.BlobClientUrl).HasMaxLength(2000).IsRequired();
            b.ReqProperty(e => e.FileExtension).HasMaxLength(255).IsUnicode().IsRequired();
            b.ReqProperty(e => e.FileType).IsRequired();
            b.ReqProperty(e => e.Deleted);

            b.CreatedDate();
            b.ModifiedDate();
            b.DeletedDate();
        });

        modelBuilder.Entity<TraceEscalation>(b =>
        {
            b.ReqProperty(e => e.Deleted);

            b.CreatedDate();
            b.ModifiedDate();
            b.DeletedDate();
        });

        modelBuilder.Entity<AnonymousIdentity>(b =>
        {
            // 36 characters matches the hyphenated text form of a Guid, for example 8-4-4-4-12
            // digits plus four hyphens.
            b.ReqProperty(au => au.ID).HasMaxLength(36).IsRequired();
            b.ReqProperty(au => au.InitialConnectionType).HasMaxLength(64);
            b.ReqProperty(au => au.IPAddress).HasMaxLength(15);
            b.ReqProperty(au => au.Browser).HasMaxLength(256);
            b.ReqProperty(au => au.OS).HasMaxLength(128);
            b.ReqProperty(au => au.HostName).HasMaxLength(256);
            b.ReqProperty(au => au.CreatedDate);
            b.ReqProperty(au => au.Scope);
        });

        modelBuilder.Entity<UserIdentity>(b =>
        {
            b.ReqProperty(e => e.Id);
            // User names are capped at 75 characters, and the normalized copy must fit the same
            // length.
            b.ReqProperty(e => e.UserName).HasMaxLength(75);
            b.ReqProperty(e => e.NormalizedUserName).HasMaxLength(75);
            b.ReqProperty(e => e.IdentityType).HasMaxLength(15);
            b.Property(e => e.PhoneNumber).HasPhoneLength(20);
            b.ReqProperty(e => e.Email).HasEmailLength(150);
            b.ReqProperty(e => e.NormalizedEmail).HasEmailLength(150);
            // Same 15-character ceiling as AnonymousIdentity.IPAddress, so both columns take the
            // same values.
            b.ReqProperty(e => e.ClientIPAddress).HasIPLength(15);
            b.ReqProperty(e => e.SecurityStamp).HasMaxLength(150);
            b.Property(e => e.PasswordHash).HasMaxLength(150);
            // The concurrency stamp is regenerated on each update. EF Core Identity compares it to
            // detect conflicting writes.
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
            b.Property(e => e.TimezoneID);
            b.Property(e => e.EmailAnalysisResults);
            b.Property(e => e.TextAnalysisResults);
            b.Property(e => e.ContactPriorityInternal);

            // UserIdentity configures its deletion columns directly below instead of using the
            // ModifiedDate and DeletedDate helpers.
            b.CreatedDate(true);

            // DeletedByID and DeletedDate are optional here, so a live user has both null.
            b.Property(e => e.DeletedByID);
            b.Property(e => e.DeletedDate);

            // NoAction everywhere on UserIdentity means deleting a user or its Customer never
            // cascades in SQL Server. Claims, logins, tokens and role links must be removed before
            // the user row can go.
            b.HasOne(e => e.Customer).WithMany().HasForeignKey(uc => uc.CustomerID).IsRequired()
                .OnDelete(DeleteBehavior.NoAction);
            b.HasOne(e => e.Timezone).WithMany().HasForeignKey(uc => uc.TimezoneID).IsRequired()
                .OnDelete(DeleteBehavior.NoAction);
            // Claims, logins, tokens and user roles expose User as a base type. The cast ties each
            // inverse navigation to UserIdentity so EF maps a single relationship instead of
            // inferring a second one.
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
    }
}
