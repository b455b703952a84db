/*
 * Declares the whole SQL Server schema of the DbContext named in the attribute below as EF Core
 * model-building calls: each entity's columns, keys, indexes, table name and seed rows, then the
 * foreign keys between them. EF Core migrations compare the model built here with the context's
 * current model to work out the next migration, so a change here alters future migrations, not
 * runtime queries. BuildModel makes three passes over one ModelBuilder. The first declares
 * entities, the second declares relationships, which may name only types and columns the first
 * pass declared, and the third declares collection navigations on principal types. The identity
 * types share one table and are told apart by a smallint discriminator.
 */
#pragma warning disable 1591
#nullable disable

namespace CYTARIX.Data.Context.Migrations
{
    using System;
    using CYTARIX.Data.Analysis;
    using CYTARIX.Data.Api;
    using CYTARIX.Data.Context;
    using CYTARIX.Data.Customers;
    using CYTARIX.Data.Environments;
    using CYTARIX.Data.Incidents;
    using CYTARIX.Data.Issues;
    using CYTARIX.Data.Meta;
    using CYTARIX.Data.Profiler;
    using CYTARIX.Data.Trace;
    using CYTARIX.Data.User;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Metadata;
    using Microsoft.EntityFrameworkCore.Migrations;

    [DbContext(typeof(CytarixContext))]
    partial class CytarixContextModelSnapshot : ModelSnapshot
    {
        /// <summary>
        /// ModelSnapshot calls this once to build its Model, and the DbContext attribute binds this
        /// class to one context type. Entity types are named by string instead of typeof, and every
        /// property's CLR type, column type, length and default is spelled out here rather than
        /// read from conventions or attributes on the entity classes. So this method alone decides
        /// what the migrations tooling believes the database looks like.
        /// </summary>
        protected override void BuildModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // ProductVersion names the EF Core version whose tooling wrote this model.
            // MaxIdentifierLength 128 is SQL Server's limit on identifier names, and EF shortens
            // any generated index, key or constraint name that would exceed it. For example, an
            // IX_ name built from a table and four column names, as for the ApiKey composite
            // index, must stay within 128 characters.
            modelBuilder
                .HasAnnotation("ProductVersion", "6.0.23")
                .HasAnnotation("Relational:MaxIdentifierLength", 128);

            // Makes IDENTITY(1,1) the value strategy for integer keys marked ValueGeneratedOnAdd,
            // so such a key starts at 1 and steps by 1. The smallint lookup keys below also call
            // UseIdentityColumn with the same seed and step. Guid keys are not affected: they use
            // a NEWSEQUENTIALID() default or get no database default at all.
            SqlServerModelBuilderExtensions.UseIdentityColumns(modelBuilder, 1L, 1);

            // AnalysisPhase rows are marked deleted through their DeletedByID and DeletedDate
            // columns instead of being removed. The unique Sequence index below counts only the
            // rows that are still active.
            modelBuilder.Entity("CYTARIX.Data.Analysis.AnalysisPhase", b =>
                {
                    // The nullable Guid lets an unsaved entity leave ID null. EF then leaves the
                    // column out of the INSERT, SQL Server fills it from NEWSEQUENTIALID(), and EF
                    // reads the value back after saving. Those values generally ascend on one
                    // server, so new rows land at the end of the clustered primary key instead of
                    // at random places in it. The same pattern repeats on every Guid key below
                    // that has this default.
                    b.Property<Guid?>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier")
                        .HasDefaultValueSql("NEWSEQUENTIALID()");

                    // IsRequired on a nullable Guid makes the column NOT NULL with no default. EF
                    // does not check required values before saving, so an entity whose CreatedByID
                    // is still null is sent as NULL and SQL Server rejects the INSERT. No audit
                    // column in this model has a foreign key, so any Guid is accepted here.
                    b.Property<Guid?>("CreatedByID")
                        .IsRequired()
                        .HasColumnType("uniqueidentifier");

                    // Required, generated on add and defaulted to GETUTCDATE(). When the property
                    // is null, EF omits it from the INSERT and the server stamps the current UTC
                    // time. A value the code sets is written unchanged. The same four calls recur
                    // on most CreatedDate columns below.
                    b.Property<DateTime?>("CreatedDate")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("datetime2")
                        .HasDefaultValueSql("GETUTCDATE()");

                    // DeletedByID is the column the filtered index below tests. DeletedDate is not
                    // looked at by that index, so a row with only DeletedDate set still counts as
                    // active there.
                    b.Property<Guid?>("DeletedByID")
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime?>("DeletedDate")
                        .HasColumnType("datetime2");

                    // Capped at 100 characters. EF does not check string lengths before saving, so
                    // a longer name reaches SQL Server and fails there with a truncation error.
                    // This holds for every HasMaxLength column in this model.
                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    // An int? with IsRequired is a NOT NULL column with no default, so each phase
                    // must be given an explicit Sequence by the code that creates it.
                    b.Property<int?>("Sequence")
                        .IsRequired()
                        .HasColumnType("int");

                    // A non-nullable bool always goes into the INSERT, and it is false if the code
                    // never set it. There is no database default behind it.
                    b.Property<bool>("Tracked")
                        .HasColumnType("bit");

                    // Single-column primary key on ID. SQL Server makes a primary key clustered
                    // unless told otherwise, and nothing here says otherwise.
                    b.HasKey("ID");

                    // Unique, but filtered to rows whose DeletedByID is null. Two active phases
                    // cannot share a Sequence. Once a phase is soft-deleted, it drops out of the
                    // index. For example, with phases 1, 2 and 3 active and phase 2 then
                    // soft-deleted, a new phase may take Sequence 2 while the old row stays in the
                    // table.
                    b.HasIndex("Sequence")
                        .IsUnique()
                        .HasFilter("[DeletedByID] Is Null");

                    // The table is named AnalystPhase, not after the entity, so raw SQL and
                    // hand-written migration steps must use this table name.
                    b.ToTable("AnalystPhase");
                });

            // Lookup table of analyst levels with smallint identity keys and seven seeded rows.
            // AnalystIdentity rows point at it through AnalystLevelID.
            modelBuilder.Entity("CYTARIX.Data.Analysis.AnalystLevel", b =>
                {
                    // The key is a short? so that an unsaved level can leave ID null and let the
                    // identity column assign it. smallint caps key values at 32767.
                    b.Property<short?>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("smallint");

                    // IDENTITY(1,1) on the smallint key. The seed rows below carry explicit IDs 1
                    // to 7. SQL Server moves the identity's current value past explicitly inserted
                    // higher values, so the first level added at runtime gets 8.
                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<short?>("ID"), 1L, 1);

                    b.Property<string>("Level")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    // Required ordering value. The index below makes it unique across all rows and
                    // has no filter, since this table has no delete columns to filter on.
                    b.Property<int?>("Sequence")
                        .IsRequired()
                        .HasColumnType("int");

                    b.HasKey("ID");

                    // EF writes each modified row with its own UPDATE statement. So swapping two
                    // levels' Sequence values, say 3 and 4, collides with this unique index on the
                    // first statement. One of the rows has to pass through an unused value, such
                    // as 99, before the other moves.
                    b.HasIndex("Sequence")
                        .IsUnique();

                    b.ToTable("AnalystLevel");

                    // HasData rows are part of the model, and migrations insert, update or delete
                    // them by ID to match this list. Renaming a Level here produces an UPDATE in
                    // the next migration. Removing a row produces a DELETE, which fails while an
                    // analyst identity still references that level through its NoAction foreign
                    // key.
                    b.HasData(
                        new
                        {
                            ID = (short)1,
                            Level = "Junior",
                            Sequence = 1
                        },
                        new
                        {
                            ID = (short)2,
                            Level = "Intermediate",
                            Sequence = 2
                        },
                        new
                        {
                            ID = (short)3,
                            Level = "Senior",
                            Sequence = 3
                        },
                        new
                        {
                            ID = (short)4,
                            Level = "Principal",
                            Sequence = 4
                        },
                        new
                        {
                            ID = (short)5,
                            Level = "Partner",
                            Sequence = 5
                        },
                        new
                        {
                            ID = (short)6,
                            Level = "Distinguished Engineer",
                            Sequence = 6
                        },
                        new
                        {
                            ID = (short)7,
                            Level = "Technical Fellow",
                            Sequence = 7
                        });
                });

            // Records one analyst's work on one trace file within one analysis phase, with start
            // and end times, minutes spent and a Markdown result.
            modelBuilder.Entity("CYTARIX.Data.Analysis.TraceAnalysis", b =>
                {
                    b.Property<Guid?>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier")
                        .HasDefaultValueSql("NEWSEQUENTIALID()");

                    // Whole minutes stored as a plain int. Nothing in the model derives it from
                    // StartTime and EndTime, so its value is whatever the code writes.
                    b.Property<int>("AnalysisMins")
                        .HasColumnType("int");

                    // A non-nullable Guid, so the CLR type already rules out null and no
                    // IsRequired is needed. The foreign key to AnalysisPhase is added in the
                    // relationship pass.
                    b.Property<Guid>("AnalysisPhaseID")
                        .HasColumnType("uniqueidentifier");

                    b.Property<Guid>("AnalystID")
                        .HasColumnType("uniqueidentifier");

                    // Unlike most entities here, CreatedByID and CreatedDate on this table are
                    // nullable and have no GETUTCDATE() default. They stay NULL unless the code
                    // fills them.
                    b.Property<Guid?>("CreatedByID")
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime?>("CreatedDate")
                        .HasColumnType("datetime2");

                    b.Property<Guid?>("DeletedByID")
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime?>("DeletedDate")
                        .HasColumnType("datetime2");

                    // EndTime may be NULL while StartTime is always present, so an analysis can be
                    // stored while it is still running and closed later. The schema does not check
                    // that EndTime falls after StartTime.
                    b.Property<DateTime?>("EndTime")
                        .HasColumnType("datetime2");

                    // 4000 is the largest fixed length SQL Server allows for nvarchar. A
                    // 4001-character result is rejected by the server with a truncation error,
                    // since EF does not check the length first.
                    b.Property<string>("ResultMarkdown")
                        .IsRequired()
                        .HasMaxLength(4000)
                        .HasColumnType("nvarchar(4000)");

                    // A non-nullable DateTime with no default. A value the code never set is
                    // written as DateTime.MinValue, which datetime2 can store.
                    b.Property<DateTime>("StartTime")
                        .HasColumnType("datetime2");

                    // Required link to the trace file this analysis covers, made a NoAction
                    // foreign key later.
                    b.Property<Guid>("TraceFileID")
                        .HasColumnType("uniqueidentifier");

                    b.HasKey("ID");

                    // EF adds one index per foreign key by convention. These three serve joins and
                    // the checks SQL Server runs when a phase, identity or trace file row is
                    // deleted while NoAction links still point at it.
                    b.HasIndex("AnalysisPhaseID");

                    b.HasIndex("AnalystID");

                    b.HasIndex("TraceFileID");

                    // Table name matches the entity name.
                    b.ToTable("TraceAnalysis");
                });

            // Ordered chain of analysts who have owned a trace file. Each link has its own expiry
            // time, and links are numbered per file.
            modelBuilder.Entity("CYTARIX.Data.Analysis.TraceOwnershipChain", b =>
                {
                    b.Property<Guid?>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier")
                        .HasDefaultValueSql("NEWSEQUENTIALID()");

                    // Required analyst, a non-nullable Guid that becomes a NoAction foreign key to
                    // the analyst subtype.
                    b.Property<Guid>("AnalystID")
                        .HasColumnType("uniqueidentifier");

                    // A DateTime? with IsRequired gives NOT NULL with no default, so every link
                    // needs an explicit expiry set by the code.
                    b.Property<DateTime?>("OwnershipExpiration")
                        .IsRequired()
                        .HasColumnType("datetime2");

                    // An int? with IsRequired, so the code must number each link itself. Nothing
                    // generates the next number for it.
                    b.Property<int?>("Sequence")
                        .IsRequired()
                        .HasColumnType("int");

                    b.Property<Guid>("TraceFileID")
                        .HasColumnType("uniqueidentifier");

                    b.HasKey("ID");

                    // Indexes for the two foreign keys. TraceFileID gets both this single-column
                    // index and the composite unique one below, which leads with the same column.
                    b.HasIndex("AnalystID");

                    b.HasIndex("TraceFileID");

                    // Unique per trace file, so numbering restarts at 1 for each file.
                    b.HasIndex("TraceFileID", "Sequence")
                        .IsUnique();

                    b.ToTable("TraceOwnershipChain");
                });

            // API key issued for one customer, application and environment. It is soft-deleted
            // through DeletedByID, and its sessions hang off it.
            modelBuilder.Entity("CYTARIX.Data.Api.ApiKey", b =>
                {
                    b.Property<Guid?>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier")
                        .HasDefaultValueSql("NEWSEQUENTIALID()");

                    // ApplicationID, CustomerID and EnvironmentID are all NOT NULL. Each becomes a
                    // required foreign key in the relationship pass, so a key cannot exist without
                    // all three parent rows.
                    b.Property<Guid?>("ApplicationID")
                        .IsRequired()
                        .HasColumnType("uniqueidentifier");

                    b.Property<Guid?>("CreatedByID")
                        .IsRequired()
                        .HasColumnType("uniqueidentifier");

                    // Server-stamped creation time, as on most tables here.
                    b.Property<DateTime?>("CreatedDate")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("datetime2")
                        .HasDefaultValueSql("GETUTCDATE()");

                    b.Property<Guid?>("CustomerID")
                        .IsRequired()
                        .HasColumnType("uniqueidentifier");

                    b.Property<Guid?>("DeletedByID")
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime?>("DeletedDate")
                        .HasColumnType("datetime2");

                    b.Property<Guid?>("EnvironmentID")
                        .IsRequired()
                        .HasColumnType("uniqueidentifier");

                    // Required, at most 70 characters, and the database generates one with NEWID()
                    // when the insert omits it.
                    b.Property<string>("Secret")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(70)
                        .HasColumnType("nvarchar(70)")
                        .HasDefaultValueSql("NEWID()");

                    b.HasKey("ID");

                    // EF adds an index for each foreign key unless another index already starts
                    // with that column. CustomerID and EnvironmentID get their own indexes here.
                    // ApplicationID needs none, because it leads the composite index below.
                    b.HasIndex("CustomerID");

                    b.HasIndex("EnvironmentID");

                    // Composite, non-unique, and limited to keys with DeletedByID null. Column
                    // order decides which queries can seek: filtering on ApplicationID, then
                    // adding EnvironmentID and so on, can seek; filtering on Secret alone cannot
                    // and scans. Secret can be a key column only because it is capped at 70
                    // characters, since nvarchar(max) cannot be an index key. Two active keys may
                    // share all four values.
                    b.HasIndex("ApplicationID", "EnvironmentID", "CustomerID", "Secret")
                        .HasFilter("DeletedByID Is Null");

                    b.ToTable("ApiKey");
                });

            // Session row for an API key. It holds a salt, an iteration count and a secret string,
            // belongs to its key, and is deleted with it.
            modelBuilder.Entity("CYTARIX.Data.Api.ApiSession", b =>
                {
                    b.Property<Guid?>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier")
                        .HasDefaultValueSql("NEWSEQUENTIALID()");

                    // Declared as an optional Guid, but the required relationship in the second
                    // pass makes the foreign key non-nullable, so the column ends up NOT NULL.
                    b.Property<Guid?>("ApiKeyID")
                        .HasColumnType("uniqueidentifier");

                    // This table has DeletedDate but no DeletedByID, so DeletedDate alone marks a
                    // session as removed. It has no creation audit columns either.
                    b.Property<DateTime?>("DeletedDate")
                        .HasColumnType("datetime2");

                    // Iterations is a plain int with no default, so it is 0 when the code never
                    // sets it. Salt below is unbounded binary and may be NULL.
                    b.Property<int>("Iterations")
                        .HasColumnType("int");

                    b.Property<byte[]>("Salt")
                        .HasColumnType("varbinary(max)");

                    // Required and unbounded. As nvarchar(max) it cannot be an index key, and
                    // nothing here indexes it.
                    b.Property<string>("Secret")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    // Primary key on the Guid ID, filled from NEWSEQUENTIALID() when left null.
                    b.HasKey("ID");

                    // Non-unique index on the API key column, limited to rows with a null DeletedDate.
                    b.HasIndex("ApiKeyID")
                        .HasFilter("DeletedDate Is Null");

                    b.ToTable("ApiSession");
                });

            // Postal address tied to a State row by its code. A Customer may point at one Address,
            // and each Address serves at most one customer.
            modelBuilder.Entity("CYTARIX.Data.Customers.Address", b =>
                {
                    b.Property<Guid?>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier")
                        .HasDefaultValueSql("NEWSEQUENTIALID()");

                    // City is required and capped at 40 characters, the tightest limit among the
                    // address text columns after the codes.
                    b.Property<string>("City")
                        .IsRequired()
                        .HasMaxLength(40)
                        .HasColumnType("nvarchar(40)");

                    // Country allows up to three characters and has no lookup table or foreign
                    // key, unlike StateCode.
                    b.Property<string>("Country")
                        .IsRequired()
                        .HasMaxLength(3)
                        .HasColumnType("nvarchar(3)");

                    // Address carries full audit columns: CreatedBy and CreatedDate on insert,
                    // UpdatedBy and UpdatedDate for edits, and DeletedBy and DeletedDate for soft
                    // deletion. None of them is used by an index filter on this table.
                    b.Property<Guid?>("CreatedByID")
                        .IsRequired()
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime?>("CreatedDate")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("datetime2")
                        .HasDefaultValueSql("GETUTCDATE()");

                    b.Property<Guid?>("DeletedByID")
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime?>("DeletedDate")
                        .HasColumnType("datetime2");

                    // Line1 is required and Line2 optional, both up to 150 characters.
                    b.Property<string>("Line1")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<string>("Line2")
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    // Ten characters fits a ZIP+4 code such as 12345-6789, which is exactly ten
                    // characters long.
                    b.Property<string>("PostalCode")
                        .IsRequired()
                        .HasMaxLength(10)
                        .HasColumnType("nvarchar(10)");

                    // StateCode is the foreign key to State.ID and uses the same nvarchar(3) type.
                    // The relationship pass gives it cascade delete from State.
                    b.Property<string>("StateCode")
                        .IsRequired()
                        .HasMaxLength(3)
                        .HasColumnType("nvarchar(3)");

                    // UpdatedByID and UpdatedDate have no defaults, and nothing in the model
                    // refreshes them on update, so they stay NULL until the code sets them.
                    b.Property<Guid?>("UpdatedByID")
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime?>("UpdatedDate")
                        .HasColumnType("datetime2");

                    b.HasKey("ID");

                    // Index for the State foreign key. It also serves lookups of addresses by
                    // state.
                    b.HasIndex("StateCode");

                    b.ToTable("Address");
                });

            // Billing customer: account owner, optional address, currency, contact details and
            // four 75-character external id columns, with full audit and soft-delete columns.
            modelBuilder.Entity("CYTARIX.Data.Customers.Customer", b =>
                {
                    b.Property<Guid?>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier")
                        .HasDefaultValueSql("NEWSEQUENTIALID()");

                    // Required link to an identity row of any type, made a NoAction foreign key
                    // later.
                    b.Property<Guid?>("AccountOwnerUserID")
                        .IsRequired()
                        .HasColumnType("uniqueidentifier");

                    // Optional. Together with the unique filtered index below and the WithOne
                    // relationship, it makes Customer the dependent side of a one-to-one link to
                    // Address.
                    b.Property<Guid?>("AddressID")
                        .HasColumnType("uniqueidentifier");

                    // Nullable smallint with no range check, so the schema accepts any value from
                    // -32768 to 32767.
                    b.Property<short?>("BillingAnchorDay")
                        .HasColumnType("smallint");

                    // Optional coupon code up to 40 characters. It is not indexed and not linked
                    // to any table.
                    b.Property<string>("CouponCode")
                        .HasMaxLength(40)
                        .HasColumnType("nvarchar(40)");

                    b.Property<Guid?>("CreatedByID")
                        .IsRequired()
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime?>("CreatedDate")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("datetime2")
                        .HasDefaultValueSql("GETUTCDATE()");

                    // Required, up to five characters, with no lookup table behind it.
                    b.Property<string>("Currency")
                        .IsRequired()
                        .HasMaxLength(5)
                        .HasColumnType("nvarchar(5)");

                    b.Property<Guid?>("DeletedByID")
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime?>("DeletedDate")
                        .HasColumnType("datetime2");

                    // Optional here, whereas both contact tables require an email address.
                    b.Property<string>("EmailAddress")
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    // 64 characters, as for ClientIPAddress on identities, so textual IPv6
                    // addresses fit here.
                    b.Property<string>("IpAddress")
                        .IsRequired()
                        .HasMaxLength(64)
                        .HasColumnType("nvarchar(64)");

                    // Required name up to 100 characters. There is no uniqueness rule, so two
                    // customers may share a name.
                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    // Nullable bit, so it has three distinct states: NULL, false and true. Nothing
                    // sets it on insert.
                    b.Property<bool?>("OrderEmailSent")
                        .HasColumnType("bit");

                    // PhoneNumber and TextNumber are optional and capped at 20 characters.
                    // UserIdentity.TextNumber, by contrast, is required and unbounded.
                    b.Property<string>("PhoneNumber")
                        .HasMaxLength(20)
                        .HasColumnType("nvarchar(20)");

                    b.Property<string>("StripeCheckoutSessionId")
                        .HasMaxLength(75)
                        .HasColumnType("nvarchar(75)");

                    // The only required column among the four 75-character external id columns.
                    // The other three may stay NULL, and none of the four has a uniqueness rule.
                    b.Property<string>("StripeId")
                        .IsRequired()
                        .HasMaxLength(75)
                        .HasColumnType("nvarchar(75)");

                    b.Property<string>("StripeInitialPaymentIntentId")
                        .HasMaxLength(75)
                        .HasColumnType("nvarchar(75)");

                    b.Property<string>("StripeSubscriptionId")
                        .HasMaxLength(75)
                        .HasColumnType("nvarchar(75)");

                    b.Property<string>("TextNumber")
                        .HasMaxLength(20)
                        .HasColumnType("nvarchar(20)");

                    b.Property<Guid?>("UpdatedByID")
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime?>("UpdatedDate")
                        .HasColumnType("datetime2");

                    b.HasKey("ID");

                    // Index backing the account-owner foreign key.
                    b.HasIndex("AccountOwnerUserID");

                    // Unique only among non-null values. Many customers may have no address, but
                    // one Address row can back at most one customer, which the one-to-one
                    // relationship needs. Without the filter, SQL Server would treat two NULLs as
                    // equal, and a second customer without an address would break uniqueness.
                    b.HasIndex("AddressID")
                        .IsUnique()
                        .HasFilter("[AddressID] IS NOT NULL");

                    // Calling HasIndex again with the same single column configures the same
                    // unnamed index. So this pair yields one index on this column that also
                    // carries AddressID as an included column, and a lookup by this column can
                    // read AddressID without touching the table.
                    b.HasIndex("StripeCheckoutSessionId");

                    b.HasIndex("StripeCheckoutSessionId")
                        .IncludeProperties(new[] { "AddressID" });

                    b.ToTable("Customer");
                });

            // Contact request from a known customer. It points at a ContactHelp choice and an
            // optional ContactStatus, and has audit and soft-delete columns.
            modelBuilder.Entity("CYTARIX.Data.Customers.CustomerContact", b =>
                {
                    b.Property<Guid?>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier")
                        .HasDefaultValueSql("NEWSEQUENTIALID()");

                    // Company is required and capped at 125 characters on both contact tables.
                    b.Property<string>("Company")
                        .IsRequired()
                        .HasMaxLength(125)
                        .HasColumnType("nvarchar(125)");

                    b.Property<Guid?>("CreatedByID")
                        .IsRequired()
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime?>("CreatedDate")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("datetime2")
                        .HasDefaultValueSql("GETUTCDATE()");

                    // Optional customer link. No OnDelete is written for it, so the relationship
                    // takes EF's default for optional links: the database gets ON DELETE NO
                    // ACTION, and EF sets the column to null only on dependents it is tracking.
                    b.Property<Guid?>("CustomerID")
                        .HasColumnType("uniqueidentifier");

                    b.Property<Guid?>("DeletedByID")
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime?>("DeletedDate")
                        .HasColumnType("datetime2");

                    // Required here, up to 150 characters, the same limit as Customer.EmailAddress
                    // and the identity Email column.
                    b.Property<string>("EmailAddress")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    // Required smallint pointing at a ContactHelp row. In a fresh database the
                    // valid values are the seeded IDs 1 to 4.
                    b.Property<short?>("HelpID")
                        .IsRequired()
                        .HasColumnType("smallint");

                    b.Property<string>("JobTitle")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    // Phone is optional nvarchar(max), a separate column from the required
                    // 20-character PhoneNumber below. Both columns exist on each contact table.
                    b.Property<string>("Phone")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("PhoneNumber")
                        .IsRequired()
                        .HasMaxLength(20)
                        .HasColumnType("nvarchar(20)");

                    // Stored as a plain int. No lookup table or check constraint limits its
                    // values.
                    b.Property<int>("PreferredContact")
                        .HasColumnType("int");

                    // Optional link to ContactStatus. NULL means no status has been recorded.
                    b.Property<short?>("StatusID")
                        .HasColumnType("smallint");

                    b.Property<string>("Summary")
                        .HasColumnType("nvarchar(max)");

                    // Update audit columns with no default. Nothing in the model stamps them.
                    b.Property<Guid?>("UpdatedByID")
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime?>("UpdatedDate")
                        .HasColumnType("datetime2");

                    b.HasKey("ID");

                    // Foreign-key indexes for CustomerID, HelpID and StatusID. CustomerID and
                    // StatusID may be NULL, and SQL Server keeps entries for those NULLs in the
                    // index too.
                    b.HasIndex("CustomerID");

                    b.HasIndex("HelpID");

                    b.HasIndex("StatusID");

                    // The null second argument is the schema, so the table goes into the
                    // database's default schema like the rest.
                    b.ToTable("CustomerContact", (string)null);
                });

            // Fixed list of enterprise help choices. PublicEnterpriseContact uses it, while
            // CustomerContact uses ContactHelp instead.
            modelBuilder.Entity("CYTARIX.Data.Customers.EnterpriseHelp", b =>
                {
                    b.Property<short?>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("smallint");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<short?>("ID"), 1L, 1);

                    // Help text up to 100 characters. Every seeded sentence fits well within it.
                    b.Property<string>("Help")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.HasKey("ID");

                    b.ToTable("EnterpriseHelp");

                    // Five choices with IDs 1 to 5. Enterprise contacts refer to them through a
                    // cascading foreign key, so a migration that removed a seed row here would
                    // also delete every enterprise contact that had chosen it.
                    b.HasData(
                        new
                        {
                            ID = (short)1,
                            Help = "I want to evaluate Bravarel Performance for my organization."
                        },
                        new
                        {
                            ID = (short)2,
                            Help = "I want to find out if an Enterprise plan is right for my organization."
                        },
                        new
                        {
                            ID = (short)3,
                            Help = "I want to upgrade."
                        },
                        new
                        {
                            ID = (short)4,
                            Help = "Please have support contact me."
                        },
                        new
                        {
                            ID = (short)5,
                            Help = "Something else."
                        });
                });

            // Enterprise contact request mapped to the EnterpriseContact table. Unlike
            // CustomerContact, it has no audit or soft-delete columns and requires a
            // developer-count range.
            modelBuilder.Entity("CYTARIX.Data.Customers.PublicEnterpriseContact", b =>
                {
                    b.Property<Guid?>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier")
                        .HasDefaultValueSql("NEWSEQUENTIALID()");

                    b.Property<string>("Company")
                        .IsRequired()
                        .HasMaxLength(125)
                        .HasColumnType("nvarchar(125)");

                    b.Property<Guid?>("CustomerID")
                        .HasColumnType("uniqueidentifier");

                    // Required pointer into the DeveloperCount ranges seeded below. Its foreign
                    // key cascades.
                    b.Property<short?>("DeveloperCountID")
                        .IsRequired()
                        .HasColumnType("smallint");

                    // Required email up to 150 characters.
                    b.Property<string>("EmailAddress")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    // Required pointer to EnterpriseHelp, whose seeded IDs run from 1 to 5.
                    b.Property<short?>("HelpID")
                        .IsRequired()
                        .HasColumnType("smallint");

                    // JobTitle is optional here but required on CustomerContact.
                    b.Property<string>("JobTitle")
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.Property<string>("Phone")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("PhoneNumber")
                        .IsRequired()
                        .HasMaxLength(20)
                        .HasColumnType("nvarchar(20)");

                    // Plain int with no lookup table, as on CustomerContact.
                    b.Property<int>("PreferredContact")
                        .HasColumnType("int");

                    b.Property<short?>("StatusID")
                        .HasColumnType("smallint");

                    // Required and capped at 1024 characters, while CustomerContact.Summary is
                    // optional and unbounded.
                    b.Property<string>("Summary")
                        .IsRequired()
                        .HasMaxLength(1024)
                        .HasColumnType("nvarchar(1024)");

                    b.HasKey("ID");

                    // Foreign-key indexes, one for each of the four relationships.
                    b.HasIndex("CustomerID");

                    b.HasIndex("DeveloperCountID");

                    b.HasIndex("HelpID");

                    b.HasIndex("StatusID");

                    // The table name differs from the entity name, so raw SQL must use
                    // EnterpriseContact.
                    b.ToTable("EnterpriseContact", (string)null);
                });

            // Progress value per user and knowledge milestone, with creation audit columns but no
            // soft delete.
            modelBuilder.Entity("CYTARIX.Data.Customers.UserKnowledgeMilestone", b =>
                {
                    b.Property<Guid?>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier")
                        .HasDefaultValueSql("NEWSEQUENTIALID()");

                    // Required int with no default or range check. The milestone seeds give
                    // Minimum 0 and Maximum 100, but the database does not hold Completed to that
                    // range.
                    b.Property<int?>("Completed")
                        .IsRequired()
                        .HasColumnType("int");

                    // Required creator id with no relationship. CreatedDate beside it is stamped
                    // by the server.
                    b.Property<Guid?>("CreatedByID")
                        .IsRequired()
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime?>("CreatedDate")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("datetime2")
                        .HasDefaultValueSql("GETUTCDATE()");

                    // Required smallint pointing at KnowledgeMilestone, whose seeded IDs run from
                    // 1 to 5.
                    b.Property<short?>("KnowledgeMilestoneID")
                        .IsRequired()
                        .HasColumnType("smallint");

                    // UserID is required but takes part in no relationship in this model. So there
                    // is no foreign key to the Identity table and no index on it.
                    b.Property<Guid?>("UserID")
                        .IsRequired()
                        .HasColumnType("uniqueidentifier");

                    b.HasKey("ID");

                    // The only index on this table, backing the milestone foreign key.
                    b.HasIndex("KnowledgeMilestoneID");

                    b.ToTable("UserKnowledgeMilestone");
                });

            // Application belonging to a customer. API keys reference it, and it is soft-deleted
            // through DeletedByID.
            modelBuilder.Entity("CYTARIX.Data.Environments.Application", b =>
                {
                    b.Property<Guid?>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier")
                        .HasDefaultValueSql("NEWSEQUENTIALID()");

                    // Required creator id. As on the other tables, CreatedByID has no foreign key
                    // to the Identity table.
                    b.Property<Guid?>("CreatedByID")
                        .IsRequired()
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime?>("CreatedDate")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("datetime2")
                        .HasDefaultValueSql("GETUTCDATE()");

                    // Required owning customer, made a NoAction foreign key in the relationship
                    // pass.
                    b.Property<Guid?>("CustomerID")
                        .IsRequired()
                        .HasColumnType("uniqueidentifier");

                    b.Property<Guid?>("DeletedByID")
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime?>("DeletedDate")
                        .HasColumnType("datetime2");

                    // Required and unbounded. As nvarchar(max) it cannot be an index key.
                    b.Property<string>("Executable")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    // Required name up to 100 characters. The index below also stores it as an
                    // included column.
                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.HasKey("ID");

                    // Both HasIndex calls on CustomerID configure one unnamed index. It ends up
                    // filtered to rows with DeletedByID null and carries Name as an included
                    // column. Listing a customer's active applications with their names needs only
                    // the index, and deleted applications are absent from it.
                    b.HasIndex("CustomerID")
                        .HasFilter("DeletedByID Is Null");

                    b.HasIndex("CustomerID")
                        .IncludeProperties(new[] { "Name" });

                    b.ToTable("Application");
                });

            // Customer-owned environment. Each API key names one environment.
            modelBuilder.Entity("CYTARIX.Data.Environments.Environment", b =>
                {
                    b.Property<Guid?>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier")
                        .HasDefaultValueSql("NEWSEQUENTIALID()");

                    b.Property<Guid?>("CreatedByID")
                        .IsRequired()
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime?>("CreatedDate")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("datetime2")
                        .HasDefaultValueSql("GETUTCDATE()");

                    // Required owning customer. Environment has creation and soft-delete audit
                    // columns but no Updated ones.
                    b.Property<Guid?>("CustomerID")
                        .IsRequired()
                        .HasColumnType("uniqueidentifier");

                    b.Property<Guid?>("DeletedByID")
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime?>("DeletedDate")
                        .HasColumnType("datetime2");

                    // Up to 250 characters, longer than the 100 allowed for Application and
                    // Machine names.
                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.HasKey("ID");

                    // Index for the customer foreign key. Unlike Application, it has no filter, so
                    // soft-deleted environments stay in it.
                    b.HasIndex("CustomerID");

                    b.ToTable("Environment");
                });

            // Customer-owned machine. Trace files may optionally point at one.
            modelBuilder.Entity("CYTARIX.Data.Environments.Machine", b =>
                {
                    b.Property<Guid?>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier")
                        .HasDefaultValueSql("NEWSEQUENTIALID()");

                    b.Property<Guid?>("CreatedByID")
                        .IsRequired()
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime?>("CreatedDate")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("datetime2")
                        .HasDefaultValueSql("GETUTCDATE()");

                    b.Property<Guid?>("CustomerID")
                        .IsRequired()
                        .HasColumnType("uniqueidentifier");

                    b.Property<Guid?>("DeletedByID")
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime?>("DeletedDate")
                        .HasColumnType("datetime2");

                    // Required name up to 100 characters, with no uniqueness rule per customer.
                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.HasKey("ID");

                    // Unfiltered index for the customer foreign key.
                    b.HasIndex("CustomerID");

                    b.ToTable("Machine");
                });

            // Customer's description of a problem. It has required links to an identity, a default
            // urgency and a reproducibility choice, two required URLs, a branch name and a
            // summary.
            modelBuilder.Entity("CYTARIX.Data.Incidents.ProblemDescription", b =>
                {
                    b.Property<Guid?>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier")
                        .HasDefaultValueSql("NEWSEQUENTIALID()");

                    // This and SourceControlUrl below are required URLs up to 512 characters. The
                    // database checks neither their length before sending nor their format.
                    b.Property<string>("ApplicationInsightsUrl")
                        .IsRequired()
                        .HasMaxLength(512)
                        .HasColumnType("nvarchar(512)");

                    b.Property<Guid?>("CreatedByID")
                        .IsRequired()
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime?>("CreatedDate")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("datetime2")
                        .HasDefaultValueSql("GETUTCDATE()");

                    b.Property<Guid?>("CustomerID")
                        .IsRequired()
                        .HasColumnType("uniqueidentifier");

                    // A short? with IsRequired, so NOT NULL. It points at Urgency, whose seeded
                    // IDs run from 1 to 6.
                    b.Property<short?>("DefaultUrgencyID")
                        .IsRequired()
                        .HasColumnType("smallint");

                    b.Property<Guid?>("DeletedByID")
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime?>("DeletedDate")
                        .HasColumnType("datetime2");

                    // Frequency and Periodicity are plain ints. No lookup table or constraint
                    // restricts their values.
                    b.Property<int>("Frequency")
                        .HasColumnType("int");

                    // A bool? with IsRequired gives a NOT NULL bit with no default. The code must
                    // choose true or false, and a null left in the property fails the INSERT.
                    // MultipleIssues below works the same way.
                    b.Property<bool?>("JumpStartGuideConsent")
                        .IsRequired()
                        .HasColumnType("bit");

                    // Required branch name up to 100 characters.
                    b.Property<string>("MainBranch")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.Property<bool?>("MultipleIssues")
                        .IsRequired()
                        .HasColumnType("bit");

                    b.Property<int>("Periodicity")
                        .HasColumnType("int");

                    // Required pointer to one of the four seeded Reproducibility rows.
                    b.Property<short?>("ReproducibilityID")
                        .IsRequired()
                        .HasColumnType("smallint");

                    b.Property<string>("SourceControlUrl")
                        .IsRequired()
                        .HasMaxLength(512)
                        .HasColumnType("nvarchar(512)");

                    // Required, up to 2000 characters.
                    b.Property<string>("Summary")
                        .IsRequired()
                        .HasMaxLength(2000)
                        .HasColumnType("nvarchar(2000)");

                    // Update audit columns, left NULL until the code sets them.
                    b.Property<Guid?>("UpdatedByID")
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime?>("UpdatedDate")
                        .HasColumnType("datetime2");

                    // UserID can point at an identity of any type, not only a UserIdentity,
                    // because the relationship targets the base AnonymousIdentity.
                    b.Property<Guid?>("UserID")
                        .IsRequired()
                        .HasColumnType("uniqueidentifier");

                    b.HasKey("ID");

                    // One index for each of the four foreign keys the relationship pass defines.
                    b.HasIndex("CustomerID");

                    b.HasIndex("DefaultUrgencyID");

                    b.HasIndex("ReproducibilityID");

                    b.HasIndex("UserID");

                    b.ToTable("ProblemDescription");
                });

            // A code issue found during a trace analysis, with file path, line number, code
            // snippet and dates. It is tied to both the analysis and the trace file.
            modelBuilder.Entity("CYTARIX.Data.Issues.Issue", b =>
                {
                    b.Property<Guid?>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier")
                        .HasDefaultValueSql("NEWSEQUENTIALID()");

                    // Creation audit with a server-stamped date, and soft-delete columns below.
                    b.Property<Guid?>("CreatedByID")
                        .IsRequired()
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime?>("CreatedDate")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("datetime2")
                        .HasDefaultValueSql("GETUTCDATE()");

                    b.Property<Guid?>("DeletedByID")
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime?>("DeletedDate")
                        .HasColumnType("datetime2");

                    // DeploymentDate and ReleaseDate are both required here, while PullRequest
                    // leaves its DeploymentDate optional.
                    b.Property<DateTime?>("DeploymentDate")
                        .IsRequired()
                        .HasColumnType("datetime2");

                    // Required and unbounded. The file path is not indexed.
                    b.Property<string>("FilePath")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    // Plain int with no check, so the schema does not reject a zero or negative
                    // line number.
                    b.Property<int>("LineNumber")
                        .HasColumnType("int");

                    b.Property<DateTime?>("ReleaseDate")
                        .IsRequired()
                        .HasColumnType("datetime2");

                    b.Property<string>("Snippet")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    // TraceAnalysisID and TraceFileID are both required. Nothing in the schema
                    // ensures the analysis refers to the same trace file as the issue.
                    b.Property<Guid>("TraceAnalysisID")
                        .HasColumnType("uniqueidentifier");

                    b.Property<Guid>("TraceFileID")
                        .HasColumnType("uniqueidentifier");

                    b.HasKey("ID");

                    // Unfiltered index on ReleaseDate for range queries. Soft-deleted issues stay
                    // in it.
                    b.HasIndex("ReleaseDate");

                    b.HasIndex("TraceAnalysisID");

                    b.HasIndex("TraceFileID");

                    b.ToTable("Issue");
                });

            // Pull request linked to a trace file, with a submission date, an optional deployment
            // date and a fix count.
            modelBuilder.Entity("CYTARIX.Data.Issues.PullRequest", b =>
                {
                    b.Property<Guid?>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier")
                        .HasDefaultValueSql("NEWSEQUENTIALID()");

                    b.Property<Guid?>("CreatedByID")
                        .IsRequired()
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime?>("CreatedDate")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("datetime2")
                        .HasDefaultValueSql("GETUTCDATE()");

                    b.Property<Guid?>("DeletedByID")
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime?>("DeletedDate")
                        .HasColumnType("datetime2");

                    // Optional, so a pull request can be saved before it is deployed.
                    b.Property<DateTime?>("DeploymentDate")
                        .HasColumnType("datetime2");

                    // An int? with IsRequired: NOT NULL with no default, so the code must set it.
                    b.Property<int?>("FixCount")
                        .IsRequired()
                        .HasColumnType("int");

                    // Required with no default, unlike CreatedDate, which the server stamps.
                    b.Property<DateTime?>("SubmissionDate")
                        .IsRequired()
                        .HasColumnType("datetime2");

                    b.Property<Guid>("TraceFileID")
                        .HasColumnType("uniqueidentifier");

                    // Required and unbounded. With no index on it, searching by URL scans the
                    // table.
                    b.Property<string>("Url")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.HasKey("ID");

                    // Index for the trace file foreign key.
                    b.HasIndex("TraceFileID");

                    // Composite index led by SubmissionDate. A query filtering on SubmissionDate,
                    // or on both dates, can seek; one filtering only on DeploymentDate cannot.
                    // Rows not yet deployed hold NULL in the second column and are still in the
                    // index.
                    b.HasIndex("SubmissionDate", "DeploymentDate");

                    b.ToTable("PullRequest");
                });

            // Four help choices for contacts from known customers. CustomerContact.HelpID cascades
            // from them.
            modelBuilder.Entity("CYTARIX.Data.Meta.ContactHelp", b =>
                {
                    b.Property<short?>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("smallint");

                    // IDENTITY(1,1) on the smallint key, with seeded IDs 1 to 4, so the next row
                    // added at runtime gets 5.
                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<short?>("ID"), 1L, 1);

                    b.Property<string>("Help")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.HasKey("ID");

                    b.ToTable("ContactHelp");

                    // Rows keyed by explicit IDs 1 to 4. Since CustomerContact.HelpID cascades, a
                    // migration removing a row here would delete the contacts that picked it.
                    b.HasData(
                        new
                        {
                            ID = (short)1,
                            Help = "I want to evaluate Bravarel Performance for my organization."
                        },
                        new
                        {
                            ID = (short)2,
                            Help = "I want to make changes to an existing plan."
                        },
                        new
                        {
                            ID = (short)3,
                            Help = "I have a question regarding plans and/or services offered."
                        },
                        new
                        {
                            ID = (short)4,
                            Help = "Something else."
                        });
                });

            // Seven contact statuses, shared by CustomerContact and PublicEnterpriseContact
            // through optional StatusID columns.
            modelBuilder.Entity("CYTARIX.Data.Meta.ContactStatus", b =>
                {
                    b.Property<short?>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("smallint");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<short?>("ID"), 1L, 1);

                    // Status text up to 100 characters.
                    b.Property<string>("Status")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.HasKey("ID");

                    b.ToTable("ContactStatus");

                    // IDs 1 to 7 in the listed order. The StatusID links are optional and keep
                    // EF's default delete behaviour. Deleting a status still in use therefore
                    // fails in SQL Server unless the contacts referring to it are tracked and have
                    // their StatusID set to NULL first.
                    b.HasData(
                        new
                        {
                            ID = (short)1,
                            Status = "Initiated"
                        },
                        new
                        {
                            ID = (short)2,
                            Status = "Acknowledged"
                        },
                        new
                        {
                            ID = (short)3,
                            Status = "Response"
                        },
                        new
                        {
                            ID = (short)4,
                            Status = "Reply"
                        },
                        new
                        {
                            ID = (short)5,
                            Status = "Suspended"
                        },
                        new
                        {
                            ID = (short)6,
                            Status = "Resolved"
                        },
                        new
                        {
                            ID = (short)7,
                            Status = "Closed"
                        });
                });

            // Developer-count ranges for enterprise contacts. Each row has a label and a numeric
            // upper bound.
            modelBuilder.Entity("CYTARIX.Data.Meta.DeveloperCount", b =>
                {
                    b.Property<short?>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("smallint");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<short?>("ID"), 1L, 1);

                    // Label up to 50 characters. The longest seeded label, Developers >500 &
                    // <=2,000, is 25 characters.
                    b.Property<string>("DeveloperCounts")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    // Nullable exclusive upper bound. Each row's value is one more than the
                    // highest count its label covers, and the last row has no bound.
                    b.Property<int?>("DevelopersLessThan")
                        .HasColumnType("int");

                    b.HasKey("ID");

                    b.ToTable("DeveloperCount");

                    // Worked through the seeds: a team of 10 is not below 2 but is below 11, so it
                    // matches row 2, Developers >1 & <=10. A team of 2000 is below 2001 and
                    // matches row 6. A team of 2001 passes every bound, and only row 7, whose
                    // DevelopersLessThan is NULL, covers it. The labels and numbers stay
                    // consistent only while they are edited together.
                    b.HasData(
                        new
                        {
                            ID = (short)1,
                            DeveloperCounts = "Developers = 1",
                            DevelopersLessThan = 2
                        },
                        new
                        {
                            ID = (short)2,
                            DeveloperCounts = "Developers >1 & <=10",
                            DevelopersLessThan = 11
                        },
                        new
                        {
                            ID = (short)3,
                            DeveloperCounts = "Developers >10 & <=20",
                            DevelopersLessThan = 21
                        },
                        new
                        {
                            ID = (short)4,
                            DeveloperCounts = "Developers >20 & <=100",
                            DevelopersLessThan = 101
                        },
                        new
                        {
                            ID = (short)5,
                            DeveloperCounts = "Developers >100 & <=500",
                            DevelopersLessThan = 501
                        },
                        new
                        {
                            ID = (short)6,
                            DeveloperCounts = "Developers >500 & <=2,000",
                            DevelopersLessThan = 2001
                        },
                        new
                        {
                            ID = (short)7,
                            DeveloperCounts = "Developers >2,000"
                        });
                });

            // Ordered knowledge areas, each with a score range and a message.
            modelBuilder.Entity("CYTARIX.Data.Meta.KnowledgeMilestone", b =>
                {
                    b.Property<short?>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("smallint");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<short?>("ID"), 1L, 1);

                    // Knowledge and Message are nvarchar(max), so they can be included in an index
                    // but can never be its key.
                    b.Property<string>("Knowledge")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    // Maximum and Minimum are required ints. The schema does not check that
                    // Minimum is not above Maximum.
                    b.Property<int?>("Maximum")
                        .IsRequired()
                        .HasColumnType("int");

                    b.Property<string>("Message")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<int?>("Minimum")
                        .IsRequired()
                        .HasColumnType("int");

                    // Required ordering value. It is not unique, so two milestones may share a
                    // Sequence.
                    b.Property<int?>("Sequence")
                        .IsRequired()
                        .HasColumnType("int");

                    b.HasKey("ID");

                    // Both calls on Sequence configure one unnamed, non-unique index that includes
                    // Knowledge, Minimum, Maximum and Message. Reading every milestone in Sequence
                    // order needs only this index. SQL Server allows the nvarchar(max) columns
                    // here because included columns are stored at the leaf level rather than as
                    // keys.
                    b.HasIndex("Sequence");

                    b.HasIndex("Sequence")
                        .IncludeProperties(new[] { "Knowledge", "Minimum", "Maximum", "Message" });

                    b.ToTable("KnowledgeMilestone");

                    // Five milestones, Sequence 1 to 5, each ranging from 0 to 100.
                    // UserKnowledgeMilestone rows cascade from these, so dropping a seed row would
                    // delete all progress recorded against it.
                    b.HasData(
                        new
                        {
                            ID = (short)1,
                            Knowledge = "Diagnosing Symptoms",
                            Maximum = 100,
                            Message = "",
                            Minimum = 0,
                            Sequence = 1
                        },
                        new
                        {
                            ID = (short)2,
                            Knowledge = "Business Cost",
                            Maximum = 100,
                            Message = "",
                            Minimum = 0,
                            Sequence = 2
                        },
                        new
                        {
                            ID = (short)3,
                            Knowledge = "Development Team Knowledge",
                            Maximum = 100,
                            Message = "",
                            Minimum = 0,
                            Sequence = 3
                        },
                        new
                        {
                            ID = (short)4,
                            Knowledge = "Market Competition",
                            Maximum = 100,
                            Message = "",
                            Minimum = 0,
                            Sequence = 4
                        },
                        new
                        {
                            ID = (short)5,
                            Knowledge = "Understanding Deliverables",
                            Maximum = 100,
                            Message = "",
                            Minimum = 0,
                            Sequence = 5
                        });
                });

            // Four reproducibility answers, referenced by ProblemDescription through a required
            // NoAction foreign key.
            modelBuilder.Entity("CYTARIX.Data.Meta.Reproducibility", b =>
                {
                    b.Property<short?>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("smallint");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<short?>("ID"), 1L, 1);

                    // Answer text up to 100 characters.
                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.HasKey("ID");

                    b.ToTable("Reproducibility");

                    // IDs 1 to 4. Since the foreign key is NoAction, a migration deleting a row
                    // still used by a problem description fails.
                    b.HasData(
                        new
                        {
                            ID = (short)1,
                            Name = "Every time"
                        },
                        new
                        {
                            ID = (short)2,
                            Name = "Sometimes"
                        },
                        new
                        {
                            ID = (short)3,
                            Name = "Never"
                        },
                        new
                        {
                            ID = (short)4,
                            Name = "Not sure"
                        });
                });

            // States and territories keyed by their code and referenced by Address.StateCode.
            modelBuilder.Entity("CYTARIX.Data.Meta.State", b =>
                {
                    // String key with no database default, so every row needs an explicit code of
                    // up to three characters. All seeded codes are two letters.
                    b.Property<string>("ID")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(3)
                        .HasColumnType("nvarchar(3)");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    // Abbreviated form of the name, up to 15 characters. The longest seeded
                    // values, such as Calif., use six.
                    b.Property<string>("Standard")
                        .IsRequired()
                        .HasMaxLength(15)
                        .HasColumnType("nvarchar(15)");

                    // The code itself is the primary key, so addresses store the code rather than
                    // a surrogate id.
                    b.HasKey("ID");

                    b.ToTable("State");

                    // 54 rows: the fifty states plus DC, GU, PR and VI. Addresses cascade from
                    // State, so a migration removing a row here would delete the addresses in that
                    // state. That delete fails while a customer still points at one of those
                    // addresses through its AddressID link, whose database side is NO ACTION.
                    b.HasData(
                        new
                        {
                            ID = "AL",
                            Name = "Alabama",
                            Standard = "Ala."
                        },
                        new
                        {
                            ID = "AK",
                            Name = "Alaska ",
                            Standard = "Alaska"
                        },
                        new
                        {
                            ID = "AZ",
                            Name = "Arizona",
                            Standard = "Ariz."
                        },
                        new
                        {
                            ID = "AR",
                            Name = "Arkansas",
                            Standard = "Ark."
                        },
                        new
                        {
                            ID = "CA",
                            Name = "California",
                            Standard = "Calif."
                        },
                        new
                        {
                            ID = "CO",
                            Name = "Colorado",
                            Standard = "Colo."
                        },
                        new
                        {
                            ID = "CT",
                            Name = "Connecticut",
                            Standard = "Conn."
                        },
                        new
                        {
                            ID = "DE",
                            Name = "Delaware",
                            Standard = "Del."
                        },
                        new
                        {
                            ID = "DC",
                            Name = "District of Columbia",
                            Standard = "D.C."
                        },
                        new
                        {
                            ID = "FL",
                            Name = "Florida",
                            Standard = "Fla."
                        },
                        new
                        {
                            ID = "GA",
                            Name = "Georgia",
                            Standard = "Ga."
                        },
                        new
                        {
                            ID = "GU",
                            Name = "Guam   ",
                            Standard = "Guam"
                        },
                        new
                        {
                            ID = "HI",
                            Name = "Hawaii",
                            Standard = "Hawaii"
                        },
                        new
                        {
                            ID = "ID",
                            Name = "Idaho  ",
                            Standard = "Idaho"
                        },
                        new
                        {
                            ID = "IL",
                            Name = "Illinois",
                            Standard = "Ill."
                        },
                        new
                        {
                            ID = "IN",
                            Name = "Indiana",
                            Standard = "Ind."
                        },
                        new
                        {
                            ID = "IA",
                            Name = "Iowa   ",
                            Standard = "Iowa"
                        },
                        new
                        {
                            ID = "KS",
                            Name = "Kansas",
                            Standard = "Kan."
                        },
                        new
                        {
                            ID = "KY",
                            Name = "Kentucky",
                            Standard = "Ky."
                        },
                        new
                        {
                            ID = "LA",
                            Name = "Louisiana",
                            Standard = "La."
                        },
                        new
                        {
                            ID = "ME",
                            Name = "Maine  ",
                            Standard = "Maine"
                        },
                        new
                        {
                            ID = "MD",
                            Name = "Maryland",
                            Standard = "Md."
                        },
                        new
                        {
                            ID = "MA",
                            Name = "Massachusetts",
                            Standard = "Mass."
                        },
                        new
                        {
                            ID = "MI",
                            Name = "Michigan",
                            Standard = "Mich."
                        },
                        new
                        {
                            ID = "MN",
                            Name = "Minnesota",
                            Standard = "Minn."
                        },
                        new
                        {
                            ID = "MS",
                            Name = "Mississippi",
                            Standard = "Miss."
                        },
                        new
                        {
                            ID = "MO",
                            Name = "Missouri",
                            Standard = "Mo."
                        },
                        new
                        {
                            ID = "MT",
                            Name = "Montana",
                            Standard = "Mont."
                        },
                        new
                        {
                            ID = "NE",
                            Name = "Nebraska",
                            Standard = "Neb."
                        },
                        new
                        {
                            ID = "NV",
                            Name = "Nevada",
                            Standard = "Nev."
                        },
                        new
                        {
                            ID = "NH",
                            Name = "New Hampshire",
                            Standard = "N.H."
                        },
                        new
                        {
                            ID = "NJ",
                            Name = "New Jersey",
                            Standard = "N.J."
                        },
                        new
                        {
                            ID = "NM",
                            Name = "New Mexico",
                            Standard = "N.M."
                        },
                        new
                        {
                            ID = "NY",
                            Name = "New York",
                            Standard = "N.Y."
                        },
                        new
                        {
                            ID = "NC",
                            Name = "North Carolina",
                            Standard = "N.C."
                        },
                        new
                        {
                            ID = "ND",
                            Name = "North Dakota",
                            Standard = "N.D."
                        },
                        new
                        {
                            ID = "OH",
                            Name = "Ohio   ",
                            Standard = "Ohio"
                        },
                        new
                        {
                            ID = "OK",
                            Name = "Oklahoma",
                            Standard = "Okla."
                        },
                        new
                        {
                            ID = "OR",
                            Name = "Oregon",
                            Standard = "Ore."
                        },
                        new
                        {
                            ID = "PA",
                            Name = "Pennsylvania",
                            Standard = "Pa."
                        },
                        new
                        {
                            ID = "PR",
                            Name = "Puerto Rico",
                            Standard = "P.R."
                        },
                        new
                        {
                            ID = "RI",
                            Name = "Rhode Island",
                            Standard = "R.I."
                        },
                        new
                        {
                            ID = "SC",
                            Name = "South Carolina",
                            Standard = "S.C."
                        },
                        new
                        {
                            ID = "SD",
                            Name = "South Dakota",
                            Standard = "S.D."
                        },
                        new
                        {
                            ID = "TN",
                            Name = "Tennessee",
                            Standard = "Tenn."
                        },
                        new
                        {
                            ID = "TX",
                            Name = "Texas  ",
                            Standard = "Texas"
                        },
                        new
                        {
                            ID = "UT",
                            Name = "Utah",
                            Standard = "Utah"
                        },
                        new
                        {
                            ID = "VT",
                            Name = "Vermont",
                            Standard = "Vt."
                        },
                        new
                        {
                            ID = "VI",
                            Name = "Virgin Islands",
                            Standard = "V.I."
                        },
                        new
                        {
                            ID = "VA",
                            Name = "Virginia",
                            Standard = "Va."
                        },
                        new
                        {
                            ID = "WA",
                            Name = "Washington",
                            Standard = "Wash."
                        },
                        new
                        {
                            ID = "WV",
                            Name = "West Virginia",
                            Standard = "W.Va."
                        },
                        new
                        {
                            ID = "WI",
                            Name = "Wisconsin",
                            Standard = "Wis."
                        },
                        new
                        {
                            ID = "WY",
                            Name = "Wyoming",
                            Standard = "Wyo."
                        });
                });

            // Time zone reference list keyed by fixed GUIDs. UserIdentity rows require one.
            modelBuilder.Entity("CYTARIX.Data.Meta.Timezone", b =>
                {
                    // The key has a NEWSEQUENTIALID() default for rows added at runtime. HasData
                    // must carry explicit keys, though, so each seed row below fixes its own GUID,
                    // and migrations match rows by it.
                    b.Property<Guid?>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier")
                        .HasDefaultValueSql("NEWSEQUENTIALID()");

                    // Up to five characters. The longest seeded abbreviations, such as CIDST and
                    // ACWST, use all five. No unique index exists, and several abbreviations
                    // repeat.
                    b.Property<string>("Abbreviation")
                        .IsRequired()
                        .HasMaxLength(5)
                        .HasColumnType("nvarchar(5)");

                    // Required free text up to 50 characters, often a comma-separated list of
                    // regions. The longest seeded list, naming four regions, is 41 characters.
                    b.Property<string>("Location")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    // Required and up to 100 characters. Name tells apart rows that share an
                    // abbreviation: the three CST rows are named Central, China and Cuba Standard
                    // Time.
                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    // Free text up to 20 characters, in several shapes: a whole hour as in UTC +1,
                    // hours and minutes as in UTC +5:45, a standard and daylight pair as in UTC
                    // -5:00 / -4:00, and a bare UTC. The longest seeded pair, UTC +10:00 / +11:00,
                    // is 19 characters.
                    b.Property<string>("Offset")
                        .IsRequired()
                        .HasMaxLength(20)
                        .HasColumnType("nvarchar(20)");

                    // Primary key on the Guid ID. There are no other indexes, so lookups by
                    // Abbreviation or Name scan the table.
                    b.HasKey("ID");

                    b.ToTable("Timezone");

                    // Seed rows keyed by fixed GUIDs. Abbreviations are not unique: BST, CST and
                    // IST each appear three times, and ACT, AST and PST twice. A lookup by
                    // abbreviation alone can therefore return several rows.
                    // UserIdentity.TimezoneID is a NoAction foreign key, so removing a row that
                    // users still reference fails.
                    b.HasData(
                        new
                        {
                            ID = new Guid("b786c253-b80d-421d-9abd-3b5ebcb6e2e6"),
                            Abbreviation = "A",
                            Location = "Military",
                            Name = "Alfa Time Zone",
                            Offset = "UTC +1"
                        },
                        new
                        {
                            ID = new Guid("3c9145e5-a90d-4967-a843-595d5f7dfd18"),
                            Abbreviation = "ACDT",
                            Location = "Australia",
                            Name = "Australian Central Daylight Time",
                            Offset = "UTC +10:30"
                        },
                        new
                        {
                            ID = new Guid("00b89463-8d70-4071-bf39-4abe823d2db5"),
                            Abbreviation = "ACST",
                            Location = "Australia",
                            Name = "Australian Central Standard Time",
                            Offset = "UTC +9:30"
                        },
                        new
                        {
                            ID = new Guid("32b9b30e-b793-4651-aefc-526e651094de"),
                            Abbreviation = "ACT",
                            Location = "South America",
                            Name = "Acre Time",
                            Offset = "UTC -5"
                        },
                        new
                        {
                            ID = new Guid("d8e6b781-a3fd-474b-b501-9d2a523175d1"),
                            Abbreviation = "ACT",
                            Location = "Australia",
                            Name = "Australian Central Time",
                            Offset = "UTC +9:30 / +10:30"
                        },
                        new
                        {
                            ID = new Guid("07e91e76-2b2a-49cd-858d-0268802bf770"),
                            Abbreviation = "ACWST",
                            Location = "Australia",
                            Name = "Australian Central Western Standard Time",
                            Offset = "UTC +8:45"
                        },
                        new
                        {
                            ID = new Guid("9f640929-e6f1-4489-ad99-51d5dd039938"),
                            Abbreviation = "ADT",
                            Location = "Asia",
                            Name = "Arabia Daylight Time",
                            Offset = "UTC +4"
                        },
                        new
                        {
                            ID = new Guid("a8e1f397-4256-4516-b958-c9547f21942a"),
                            Abbreviation = "ADT",
                            Location = "North America, Atlantic",
                            Name = "Atlantic Daylight Time",
                            Offset = "UTC -3"
                        },
                        new
                        {
                            ID = new Guid("e8f3b966-2e7c-4e51-b435-c381fd0f8df2"),
                            Abbreviation = "AEDT",
                            Location = "Australia",
                            Name = "Australian Eastern Daylight Time",
                            Offset = "UTC +11"
                        },
                        new
                        {
                            ID = new Guid("4153fb7b-b384-4a08-9f83-3a11699b44a9"),
                            Abbreviation = "AEST",
                            Location = "Australia",
                            Name = "Australian Eastern Standard Time",
                            Offset = "UTC +10"
                        },
                        new
                        {
                            ID = new Guid("4060b658-9378-42bc-83d8-820e1c7e81ce"),
                            Abbreviation = "AET",
                            Location = "Australia",
                            Name = "Australian Eastern Time",
                            Offset = "UTC +10:00 / +11:00"
                        },
                        new
                        {
                            ID = new Guid("61573cee-1429-4130-ba6c-54cc66279d3a"),
                            Abbreviation = "AFT",
                            Location = "Asia",
                            Name = "Afghanistan Time",
                            Offset = "UTC +4:30"
                        },
                        new
                        {
                            ID = new Guid("aeac3eee-4f19-4e9a-b5aa-9f6ae4aff279"),
                            Abbreviation = "AKDT",
                            Location = "North America",
                            Name = "Alaska Daylight Time",
                            Offset = "UTC -8"
                        },
                        new
                        {
                            ID = new Guid("a4fd4626-fecd-4a3a-84e6-2c48aaf8e6ef"),
                            Abbreviation = "AKST",
                            Location = "North America",
                            Name = "Alaska Standard Time",
                            Offset = "UTC -9"
                        },
                        new
                        {
                            ID = new Guid("fd0d5a69-6860-4569-a58a-aa1f5859fd78"),
                            Abbreviation = "ALMT",
                            Location = "Asia",
                            Name = "Alma-Ata Time",
                            Offset = "UTC +6"
                        },
                        new
                        {
                            ID = new Guid("1782fd7f-29ed-4107-85dd-25caf55bbf3a"),
                            Abbreviation = "AMST",
                            Location = "South America",
                            Name = "Amazon Summer Time",
                            Offset = "UTC -3"
                        },
                        new
                        {
                            ID = new Guid("6b16a503-78e0-475a-9630-7425b304aeb1"),
                            Abbreviation = "AMST",
                            Location = "Asia",
                            Name = "Armenia Summer Time",
                            Offset = "UTC +5"
                        },
                        new
                        {
                            ID = new Guid("e9d9d988-5f3f-4798-a848-1f0a7b6c513e"),
                            Abbreviation = "AMT",
                            Location = "South America",
                            Name = "Amazon Time",
                            Offset = "UTC -4"
                        },
                        new
                        {
                            ID = new Guid("a9b8e38b-4ea6-4fff-a0fd-0dc417d1e628"),
                            Abbreviation = "AMT",
                            Location = "Asia",
                            Name = "Armenia Time",
                            Offset = "UTC +4"
                        },
                        new
                        {
                            ID = new Guid("632a1673-203d-473b-bd82-64cb82bb8022"),
                            Abbreviation = "ANAST",
                            Location = "Asia",
                            Name = "Anadyr Summer Time",
                            Offset = "UTC +12"
                        },
                        new
                        {
                            ID = new Guid("6acdcbbc-1900-4a3c-8fca-d0003d54aa6e"),
                            Abbreviation = "ANAT",
                            Location = "Asia",
                            Name = "Anadyr Time",
                            Offset = "UTC +12"
                        },
                        new
                        {
                            ID = new Guid("edb88a4a-5589-4551-9b14-90746f5b6dd8"),
                            Abbreviation = "AQTT",
                            Location = "Asia",
                            Name = "Aqtobe Time",
                            Offset = "UTC +5"
                        },
                        new
                        {
                            ID = new Guid("a8a9123e-1090-4027-ba00-0b01426076b1"),
                            Abbreviation = "ART",
                            Location = "Antarctica, South America",
                            Name = "Argentina Time",
                            Offset = "UTC -3"
                        },
                        new
                        {
                            ID = new Guid("4ce68cbd-6784-4837-9ddc-84c0dbd49edc"),
                            Abbreviation = "AST",
                            Location = "Asia",
                            Name = "Arabia Standard Time",
                            Offset = "UTC +3"
                        },
                        new
                        {
                            ID = new Guid("583067b7-286f-4b49-b9e6-985f59ac5463"),
                            Abbreviation = "AST",
                            Location = "North America, Atlantic, Caribbean",
                            Name = "Atlantic Standard Time",
                            Offset = "UTC -4"
                        },
                        new
                        {
                            ID = new Guid("06a165b9-dd0f-4e8d-9d68-8a31d2b2ef23"),
                            Abbreviation = "AT",
                            Location = "North America, Atlantic",
                            Name = "Atlantic Time",
                            Offset = "UTC -4:00 / -3:00"
                        },
                        new
                        {
                            ID = new Guid("456aa8cd-d0ea-4917-b140-d4ad2b97efb1"),
                            Abbreviation = "AWDT",
                            Location = "Australia",
                            Name = "Australian Western Daylight Time",
                            Offset = "UTC +9"
                        },
                        new
                        {
                            ID = new Guid("b4f15efb-bdee-411e-b524-556675953782"),
                            Abbreviation = "AWST",
                            Location = "Australia",
                            Name = "Australian Western Standard Time",
                            Offset = "UTC +8"
                        },
                        new
                        {
                            ID = new Guid("0e98c517-44bb-4dbd-93c7-b150085cdee4"),
                            Abbreviation = "AZOST",
                            Location = "Atlantic",
                            Name = "Azores Summer Time",
                            Offset = "UTC +0"
                        },
                        new
                        {
                            ID = new Guid("0978ed95-b4cd-4ae4-b033-3e74551806ff"),
                            Abbreviation = "AZOT",
                            Location = "Atlantic",
                            Name = "Azores Time",
                            Offset = "UTC -1"
                        },
                        new
                        {
                            ID = new Guid("6b937c2d-8727-4443-a508-9d1201e2ea67"),
                            Abbreviation = "AZST",
                            Location = "Asia",
                            Name = "Azerbaijan Summer Time",
                            Offset = "UTC +5"
                        },
                        new
                        {
                            ID = new Guid("487d8cb3-69cc-4ca2-9cf9-78ca7780369d"),
                            Abbreviation = "AZT",
                            Location = "Asia",
                            Name = "Azerbaijan Time",
                            Offset = "UTC +4"
                        },
                        new
                        {
                            ID = new Guid("6f3230a7-e917-4232-9c1d-b5c5586ba090"),
                            Abbreviation = "AoE",
                            Location = "Pacific",
                            Name = "Anywhere on Earth",
                            Offset = "UTC -12"
                        },
                        new
                        {
                            ID = new Guid("210c5307-853d-458a-8e59-ac3f4baef865"),
                            Abbreviation = "B",
                            Location = "Military",
                            Name = "Bravo Time Zone",
                            Offset = "UTC +2"
                        },
                        new
                        {
                            ID = new Guid("e58cb1ad-d3b7-4c0d-b76b-3bb792974c85"),
                            Abbreviation = "BNT",
                            Location = "Asia",
                            Name = "Brunei Darussalam Time",
                            Offset = "UTC +8"
                        },
                        new
                        {
                            ID = new Guid("2f8f83e1-c27b-4e2e-a913-2c4ef11e3e40"),
                            Abbreviation = "BOT",
                            Location = "South America",
                            Name = "Bolivia Time",
                            Offset = "UTC -4"
                        },
                        new
                        {
                            ID = new Guid("7e579aaa-6427-4f17-85b8-2da4df56dd94"),
                            Abbreviation = "BRST",
                            Location = "South America",
                            Name = "Brasília Summer Time",
                            Offset = "UTC -2"
                        },
                        new
                        {
                            ID = new Guid("f2ccb60b-8bbd-4944-a654-dc426a24bdf4"),
                            Abbreviation = "BRT",
                            Location = "South America",
                            Name = "Brasília Time",
                            Offset = "UTC -3"
                        },
                        new
                        {
                            ID = new Guid("16c8f2aa-1119-488c-957c-6b8cbbfe0c8c"),
                            Abbreviation = "BST",
                            Location = "Asia",
                            Name = "Bangladesh Standard Time",
                            Offset = "UTC +6"
                        },
                        new
                        {
                            ID = new Guid("42418746-2488-4271-b1ab-cb39e8bcd053"),
                            Abbreviation = "BST",
                            Location = "Pacific",
                            Name = "Bougainville Standard Time",
                            Offset = "UTC +11"
                        },
                        new
                        {
                            ID = new Guid("c346ec45-7d95-45a4-b9f7-66c7140504a2"),
                            Abbreviation = "BST",
                            Location = "Europe",
                            Name = "British Summer Time",
                            Offset = "UTC +1"
                        },
                        new
                        {
                            ID = new Guid("2baa418b-095c-42a9-a0c8-10f747adcdc6"),
                            Abbreviation = "BTT",
                            Location = "Asia",
                            Name = "Bhutan Time",
                            Offset = "UTC +6"
                        },
                        new
                        {
                            ID = new Guid("56213f28-5dce-4fc6-be09-17b32b92e9e9"),
                            Abbreviation = "C",
                            Location = "Military",
                            Name = "Charlie Time Zone",
                            Offset = "UTC +3"
                        },
                        new
                        {
                            ID = new Guid("31060e90-38ba-42bf-b5d2-a02273f5957e"),
                            Abbreviation = "CAST",
                            Location = "Antarctica",
                            Name = "Casey Time",
                            Offset = "UTC +8"
                        },
                        new
                        {
                            ID = new Guid("50633a61-5105-4f46-85f8-b6e20e58794f"),
                            Abbreviation = "CAT",
                            Location = "Africa",
                            Name = "Central Africa Time",
                            Offset = "UTC +2"
                        },
                        new
                        {
                            ID = new Guid("cec3e0de-8a38-4e26-b478-445d516d9a73"),
                            Abbreviation = "CCT",
                            Location = "Indian Ocean",
                            Name = "Cocos Islands Time",
                            Offset = "UTC +6:30"
                        },
                        new
                        {
                            ID = new Guid("862339ae-c7c0-4c56-b53a-05c59cfe4b3e"),
                            Abbreviation = "CDT",
                            Location = "North America",
                            Name = "Central Daylight Time",
                            Offset = "UTC -5"
                        },
                        new
                        {
                            ID = new Guid("79a84392-8f51-46b8-921b-ec93485b4d02"),
                            Abbreviation = "CDT",
                            Location = "Caribbean",
                            Name = "Cuba Daylight Time",
                            Offset = "UTC -4"
                        },
                        new
                        {
                            ID = new Guid("b3c81976-d832-48c4-ae18-303ee940717c"),
                            Abbreviation = "CEST",
                            Location = "Europe, Antarctica",
                            Name = "Central European Summer Time",
                            Offset = "UTC +2"
                        },
                        new
                        {
                            ID = new Guid("645aa53a-6c15-467b-8696-deb03e4246d5"),
                            Abbreviation = "CET",
                            Location = "Europe, Africa",
                            Name = "Central European Time",
                            Offset = "UTC +1"
                        },
                        new
                        {
                            ID = new Guid("35f5317a-b8c0-404a-a64d-f673e8e84b86"),
                            Abbreviation = "CHADT",
                            Location = "Pacific",
                            Name = "Chatham Island Daylight Time",
                            Offset = "UTC +13:45"
                        },
                        new
                        {
                            ID = new Guid("4811e8c0-7a49-447f-9918-313a36bf7d5e"),
                            Abbreviation = "CHAST",
                            Location = "Pacific",
                            Name = "Chatham Island Standard Time",
                            Offset = "UTC +12:45"
                        },
                        new
                        {
                            ID = new Guid("034c443c-88cf-420c-8f81-5bd4a8338cb9"),
                            Abbreviation = "CHOST",
                            Location = "Asia",
                            Name = "Choibalsan Summer Time",
                            Offset = "UTC +9"
                        },
                        new
                        {
                            ID = new Guid("23b8354d-ac43-483a-ab74-b62179fa3c20"),
                            Abbreviation = "CHOT",
                            Location = "Asia",
                            Name = "Choibalsan Time",
                            Offset = "UTC +8"
                        },
                        new
                        {
                            ID = new Guid("64e5aabb-6691-40bb-9b70-03a065e8433b"),
                            Abbreviation = "CHUT",
                            Location = "Pacific",
                            Name = "Chuuk Time",
                            Offset = "UTC +10"
                        },
                        new
                        {
                            ID = new Guid("1c2ff1d2-e58c-4f12-a0f9-aa37acad4fc0"),
                            Abbreviation = "CIDST",
                            Location = "Caribbean",
                            Name = "Cayman Islands Daylight Saving Time",
                            Offset = "UTC -4"
                        },
                        new
                        {
                            ID = new Guid("5af5aafc-5384-4ef2-842a-776e9e59742e"),
                            Abbreviation = "CIST",
                            Location = "Caribbean",
                            Name = "Cayman Islands Standard Time",
                            Offset = "UTC -5"
                        },
                        new
                        {
                            ID = new Guid("235dff79-33e0-4016-9c7e-d1f4299501c2"),
                            Abbreviation = "CKT",
                            Location = "Pacific",
                            Name = "Cook Island Time",
                            Offset = "UTC -10"
                        },
                        new
                        {
                            ID = new Guid("209c5a5a-8a15-40dd-82eb-c77d65a5d7d5"),
                            Abbreviation = "CLST",
                            Location = "South America, Antarctica",
                            Name = "Chile Summer Time",
                            Offset = "UTC -3"
                        },
                        new
                        {
                            ID = new Guid("0fbb950a-d3ff-43b8-883b-52bc2fc4f276"),
                            Abbreviation = "CLT",
                            Location = "South America, Antarctica",
                            Name = "Chile Standard Time",
                            Offset = "UTC -4"
                        },
                        new
                        {
                            ID = new Guid("b9444241-1d62-4984-9202-8d85e285d8b4"),
                            Abbreviation = "COT",
                            Location = "South America",
                            Name = "Colombia Time",
                            Offset = "UTC -5"
                        },
                        new
                        {
                            ID = new Guid("f8c0a875-5745-480e-88b8-52ae1036ab66"),
                            Abbreviation = "CST",
                            Location = "North America, Central America",
                            Name = "Central Standard Time",
                            Offset = "UTC -6"
                        },
                        new
                        {
                            ID = new Guid("b5e25510-5950-479c-adce-c7b10062b7f8"),
                            Abbreviation = "CST",
                            Location = "Asia",
                            Name = "China Standard Time",
                            Offset = "UTC +8"
                        },
                        new
                        {
                            ID = new Guid("88c780d0-07c4-4982-8f0a-abbc7ecf86da"),
                            Abbreviation = "CST",
                            Location = "Caribbean",
                            Name = "Cuba Standard Time",
                            Offset = "UTC -5"
                        },
                        new
                        {
                            ID = new Guid("fbf8e4ae-f4f0-4871-9a2b-072adaad279e"),
                            Abbreviation = "CT",
                            Location = "North America",
                            Name = "Central Time",
                            Offset = "UTC -6:00 / -5:00"
                        },
                        new
                        {
                            ID = new Guid("c4c9b50c-baa5-4a97-ad09-cac419c9fb99"),
                            Abbreviation = "CVT",
                            Location = "Africa",
                            Name = "Cape Verde Time",
                            Offset = "UTC -1"
                        },
                        new
                        {
                            ID = new Guid("e0b9df06-e1fb-4a96-b1b7-6c98476928b4"),
                            Abbreviation = "CXT",
                            Location = "Australia",
                            Name = "Christmas Island Time",
                            Offset = "UTC +7"
                        },
                        new
                        {
                            ID = new Guid("13aac579-6c8f-4dcd-bb80-c325eb6fd514"),
                            Abbreviation = "ChST",
                            Location = "Pacific",
                            Name = "Chamorro Standard Time",
                            Offset = "UTC +10"
                        },
                        new
                        {
                            ID = new Guid("23af12b6-fa1e-4bea-b5ab-5e653f251825"),
                            Abbreviation = "D",
                            Location = "Military",
                            Name = "Delta Time Zone",
                            Offset = "UTC +4"
                        },
                        new
                        {
                            ID = new Guid("a622f881-fd89-41f2-ac29-37a53c26696d"),
                            Abbreviation = "DAVT",
                            Location = "Antarctica",
                            Name = "Davis Time",
                            Offset = "UTC +7"
                        },
                        new
                        {
                            ID = new Guid("0ee4342f-d9ac-46f2-b5e4-628512c311e5"),
                            Abbreviation = "DDUT",
                            Location = "Antarctica",
                            Name = "Dumont-d'Urville Time",
                            Offset = "UTC +10"
                        },
                        new
                        {
                            ID = new Guid("700f7392-d2be-4b64-8c4b-72e1c4f1b6b4"),
                            Abbreviation = "E",
                            Location = "Military",
                            Name = "Echo Time Zone",
                            Offset = "UTC +5"
                        },
                        new
                        {
                            ID = new Guid("f81f29f2-f357-4bfb-8998-b9f4f4830216"),
                            Abbreviation = "EASST",
                            Location = "Pacific",
                            Name = "Easter Island Summer Time",
                            Offset = "UTC -5"
                        },
                        new
                        {
                            ID = new Guid("4f745747-98bf-4057-a562-ab9e95dfe266"),
                            Abbreviation = "EAST",
                            Location = "Pacific",
                            Name = "Easter Island Standard Time",
                            Offset = "UTC -6"
                        },
                        new
                        {
                            ID = new Guid("7df11e17-1d61-441b-92b1-64dc1ab3e6b5"),
                            Abbreviation = "EAT",
                            Location = "Africa, Indian Ocean",
                            Name = "Eastern Africa Time",
                            Offset = "UTC +3"
                        },
                        new
                        {
                            ID = new Guid("464e932f-0241-4fd5-9fbb-37a5879e2c4c"),
                            Abbreviation = "ECT",
                            Location = "South America",
                            Name = "Ecuador Time",
                            Offset = "UTC -5"
                        },
                        new
                        {
                            ID = new Guid("9e42fc8a-db14-4a71-909d-3af3527e2f22"),
                            Abbreviation = "EDT",
                            Location = "North America, Caribbean",
                            Name = "Eastern Daylight Time",
                            Offset = "UTC -4"
                        },
                        new
                        {
                            ID = new Guid("2e656b32-413f-473f-94a1-34392d6e8d99"),
                            Abbreviation = "EEST",
                            Location = "Europe, Asia, Africa",
                            Name = "Eastern European Summer Time",
                            Offset = "UTC +3"
                        },
                        new
                        {
                            ID = new Guid("a58f21aa-a19b-4c8f-9a18-4be2dba11c44"),
                            Abbreviation = "EET",
                            Location = "Europe, Asia, Africa",
                            Name = "Eastern European Time",
                            Offset = "UTC +2"
                        },
                        new
                        {
                            ID = new Guid("a211cefc-8281-4e74-a2ca-ee035a3e24e6"),
                            Abbreviation = "EGST",
                            Location = "North America",
                            Name = "Eastern Greenland Summer Time",
                            Offset = "UTC +0"
                        },
                        new
                        {
                            ID = new Guid("0149bac0-724c-465c-9987-a77d6fb2d12e"),
                            Abbreviation = "EGT",
                            Location = "North America",
                            Name = "East Greenland Time",
                            Offset = "UTC -1"
                        },
                        new
                        {
                            ID = new Guid("17f2abdd-c8ca-4ca0-891c-45e600073874"),
                            Abbreviation = "EST",
                            Location = "North America, Caribbean, Central America",
                            Name = "Eastern Standard Time",
                            Offset = "UTC -5"
                        },
                        new
                        {
                            ID = new Guid("a0e8bb27-eb2e-4d94-a91a-22e91d31dcc9"),
                            Abbreviation = "ET",
                            Location = "North America, Caribbean",
                            Name = "Eastern Time",
                            Offset = "UTC -5:00 / -4:00"
                        },
                        new
                        {
                            ID = new Guid("6d73416b-c0db-4a96-8e99-688ec30ca787"),
                            Abbreviation = "F",
                            Location = "Military",
                            Name = "Foxtrot Time Zone",
                            Offset = "UTC +6"
                        },
                        new
                        {
                            ID = new Guid("ae85faa2-d6e5-4c73-8d68-ddf40a7e1f3b"),
                            Abbreviation = "FET",
                            Location = "Europe",
                            Name = "Further-Eastern European Time",
                            Offset = "UTC +3"
                        },
                        new
                        {
                            ID = new Guid("f18e2de3-c24f-4a70-8281-c84422b6900e"),
                            Abbreviation = "FJST",
                            Location = "Pacific",
                            Name = "Fiji Summer Time",
                            Offset = "UTC +13"
                        },
                        new
                        {
                            ID = new Guid("318c50b1-2518-4df9-b550-252594e33fab"),
                            Abbreviation = "FJT",
                            Location = "Pacific",
                            Name = "Fiji Time",
                            Offset = "UTC +12"
                        },
                        new
                        {
                            ID = new Guid("b98d2d7d-8ebf-4b26-9ed8-62f9badc900e"),
                            Abbreviation = "FKST",
                            Location = "South America",
                            Name = "Falkland Islands Summer Time",
                            Offset = "UTC -3"
                        },
                        new
                        {
                            ID = new Guid("de19bdbc-ce80-4732-ba36-bf3cd4162548"),
                            Abbreviation = "FKT",
                            Location = "South America",
                            Name = "Falkland Island Time",
                            Offset = "UTC -4"
                        },
                        new
                        {
                            ID = new Guid("9e53edff-66c7-42eb-846c-6b392b2aeff9"),
                            Abbreviation = "FNT",
                            Location = "South America",
                            Name = "Fernando de Noronha Time",
                            Offset = "UTC -2"
                        },
                        new
                        {
                            ID = new Guid("0cabdbd4-509a-4e7f-bcc9-de05fb2a936c"),
                            Abbreviation = "G",
                            Location = "Military",
                            Name = "Golf Time Zone",
                            Offset = "UTC +7"
                        },
                        new
                        {
                            ID = new Guid("a351b929-4500-42ea-afb7-e139f6d80157"),
                            Abbreviation = "GALT",
                            Location = "Pacific",
                            Name = "Galapagos Time",
                            Offset = "UTC -6"
                        },
                        new
                        {
                            ID = new Guid("f4a4db44-cbcb-489d-87ae-5f69de99ed5c"),
                            Abbreviation = "GAMT",
                            Location = "Pacific",
                            Name = "Gambier Time",
                            Offset = "UTC -9"
                        },
                        new
                        {
                            ID = new Guid("917dde7b-8381-48d5-8e42-a27db129d9c8"),
                            Abbreviation = "GET",
                            Location = "Asia, Europe",
                            Name = "Georgia Standard Time",
                            Offset = "UTC +4"
                        },
                        new
                        {
                            ID = new Guid("f2fe2348-3992-4091-8a1d-43b9f6612389"),
                            Abbreviation = "GFT",
                            Location = "South America",
                            Name = "French Guiana Time",
                            Offset = "UTC -3"
                        },
                        new
                        {
                            ID = new Guid("36ab6d3a-03ae-4271-8ddb-cf7adccbdd8f"),
                            Abbreviation = "GILT",
                            Location = "Pacific",
                            Name = "Gilbert Island Time",
                            Offset = "UTC +12"
                        },
                        new
                        {
                            ID = new Guid("a6c5a22a-f9e0-4e96-9c4c-e6f3ae18d7a5"),
                            Abbreviation = "GMT",
                            Location = "Europe, Africa, North America, Antarctica",
                            Name = "Greenwich Mean Time",
                            Offset = "UTC +0"
                        },
                        new
                        {
                            ID = new Guid("03fa6872-b1fe-4a3d-a0c4-d4ccf6bd58ca"),
                            Abbreviation = "GST",
                            Location = "Asia",
                            Name = "Gulf Standard Time",
                            Offset = "UTC +4"
                        },
                        new
                        {
                            ID = new Guid("04bef863-13fb-4ac1-a188-f0095a4e712c"),
                            Abbreviation = "GST",
                            Location = "South America",
                            Name = "South Georgia Time",
                            Offset = "UTC -2"
                        },
                        new
                        {
                            ID = new Guid("4f16c500-7913-490d-b926-b16b80e9dfec"),
                            Abbreviation = "GYT",
                            Location = "South America",
                            Name = "Guyana Time",
                            Offset = "UTC -4"
                        },
                        new
                        {
                            ID = new Guid("31bfaca4-9092-4a17-8002-6d09069ea05f"),
                            Abbreviation = "H",
                            Location = "Military",
                            Name = "Hotel Time Zone",
                            Offset = "UTC +8"
                        },
                        new
                        {
                            ID = new Guid("eb0f5fdd-8e66-4b9c-8e1c-4c3a1de384bd"),
                            Abbreviation = "HDT",
                            Location = "North America",
                            Name = "Hawaii-Aleutian Daylight Time",
                            Offset = "UTC -9"
                        },
                        new
                        {
                            ID = new Guid("9bb3d33b-38f4-4fe4-baa7-17b80c877ac8"),
                            Abbreviation = "HKT",
                            Location = "Asia",
                            Name = "Hong Kong Time",
                            Offset = "UTC +8"
                        },
                        new
                        {
                            ID = new Guid("267fc65c-fde9-420f-8ee7-053e5bd5c42a"),
                            Abbreviation = "HOVST",
                            Location = "Asia",
                            Name = "Hovd Summer Time",
                            Offset = "UTC +8"
                        },
                        new
                        {
                            ID = new Guid("d620a8c2-130e-4fb7-91b7-8379b7af4acb"),
                            Abbreviation = "HOVT",
                            Location = "Asia",
                            Name = "Hovd Time",
                            Offset = "UTC +7"
                        },
                        new
                        {
                            ID = new Guid("54000817-ffc3-4323-b4ec-017a8286fd60"),
                            Abbreviation = "HST",
                            Location = "North America, Pacific",
                            Name = "Hawaii Standard Time",
                            Offset = "UTC -10"
                        },
                        new
                        {
                            ID = new Guid("fd186088-55b3-416a-a77c-e86981aa0f25"),
                            Abbreviation = "I",
                            Location = "Military",
                            Name = "India Time Zone",
                            Offset = "UTC +9"
                        },
                        new
                        {
                            ID = new Guid("7b6932c5-f06e-495c-8b5b-c19cc8a3713c"),
                            Abbreviation = "ICT",
                            Location = "Asia",
                            Name = "Indochina Time",
                            Offset = "UTC +7"
                        },
                        new
                        {
                            ID = new Guid("28528b27-7031-40ce-a73f-4274fc903448"),
                            Abbreviation = "IDT",
                            Location = "Asia",
                            Name = "Israel Daylight Time",
                            Offset = "UTC +3"
                        },
                        new
                        {
                            ID = new Guid("0282882c-cb41-4e27-a692-516b91732c5b"),
                            Abbreviation = "IOT",
                            Location = "Indian Ocean",
                            Name = "Indian Chagos Time",
                            Offset = "UTC +6"
                        },
                        new
                        {
                            ID = new Guid("d9b59e1a-825f-4354-975a-6e87c357d918"),
                            Abbreviation = "IRDT",
                            Location = "Asia",
                            Name = "Iran Daylight Time",
                            Offset = "UTC +4:30"
                        },
                        new
                        {
                            ID = new Guid("e72ff7cd-ea70-48e2-a2a2-3be3270fa79c"),
                            Abbreviation = "IRKST",
                            Location = "Asia",
                            Name = "Irkutsk Summer Time",
                            Offset = "UTC +9"
                        },
                        new
                        {
                            ID = new Guid("b04fd3d1-d9f8-4888-b9a6-5a06c69224e8"),
                            Abbreviation = "IRKT",
                            Location = "Asia",
                            Name = "Irkutsk Time",
                            Offset = "UTC +8"
                        },
                        new
                        {
                            ID = new Guid("52a8f604-c2d4-453b-896d-4f15e1ccca04"),
                            Abbreviation = "IRST",
                            Location = "Asia",
                            Name = "Iran Standard Time",
                            Offset = "UTC +3:30"
                        },
                        new
                        {
                            ID = new Guid("4b02d135-2194-40af-9f13-42064f0262e0"),
                            Abbreviation = "IST",
                            Location = "Asia",
                            Name = "India Standard Time",
                            Offset = "UTC +5:30"
                        },
                        new
                        {
                            ID = new Guid("6a9bda56-c556-4ab0-abaf-fc8e586dcd5d"),
                            Abbreviation = "IST",
                            Location = "Europe",
                            Name = "Irish Standard Time",
                            Offset = "UTC +1"
                        },
                        new
                        {
                            ID = new Guid("d4bcb4c5-9175-496a-9a58-e2cf376d7228"),
                            Abbreviation = "IST",
                            Location = "Asia",
                            Name = "Israel Standard Time",
                            Offset = "UTC +2"
                        },
                        new
                        {
                            ID = new Guid("6c7477b8-d07b-4481-9491-836db23d3b15"),
                            Abbreviation = "JST",
                            Location = "Asia",
                            Name = "Japan Standard Time",
                            Offset = "UTC +9"
                        },
                        new
                        {
                            ID = new Guid("219f0bc0-f8d2-482c-8541-568d0fc359d6"),
                            Abbreviation = "K",
                            Location = "Military",
                            Name = "Kilo Time Zone",
                            Offset = "UTC +10"
                        },
                        new
                        {
                            ID = new Guid("ecd5ab86-0be9-413c-903b-5d30705ea002"),
                            Abbreviation = "KGT",
                            Location = "Asia",
                            Name = "Kyrgyzstan Time",
                            Offset = "UTC +6"
                        },
                        new
                        {
                            ID = new Guid("4e177a72-1e6f-4168-ac27-a267d15bc7b0"),
                            Abbreviation = "KOST",
                            Location = "Pacific",
                            Name = "Kosrae Time",
                            Offset = "UTC +11"
                        },
                        new
                        {
                            ID = new Guid("24d63e1a-abae-461b-9d8e-2b8ae1c9a12c"),
                            Abbreviation = "KRAST",
                            Location = "Asia",
                            Name = "Krasnoyarsk Summer Time",
                            Offset = "UTC +8"
                        },
                        new
                        {
                            ID = new Guid("06f7e896-d1e8-4580-a62e-f9997ef060ff"),
                            Abbreviation = "KRAT",
                            Location = "Asia",
                            Name = "Krasnoyarsk Time",
                            Offset = "UTC +7"
                        },
                        new
                        {
                            ID = new Guid("3708d48f-5c38-42fc-a4f4-ea403c6bc0bc"),
                            Abbreviation = "KST",
                            Location = "Asia",
                            Name = "Korea Standard Time",
                            Offset = "UTC +9"
                        },
                        new
                        {
                            ID = new Guid("c061c54d-2eb9-4769-8e54-06503345ff4d"),
                            Abbreviation = "KUYT",
                            Location = "Europe",
                            Name = "Kuybyshev Time",
                            Offset = "UTC +4"
                        },
                        new
                        {
                            ID = new Guid("0aa23294-c4f4-4fb4-ab83-f0f7af447924"),
                            Abbreviation = "L",
                            Location = "Military",
                            Name = "Lima Time Zone",
                            Offset = "UTC +11"
                        },
                        new
                        {
                            ID = new Guid("6509461c-1b51-4595-b02c-d1fbf18ae390"),
                            Abbreviation = "LHDT",
                            Location = "Australia",
                            Name = "Lord Howe Daylight Time",
                            Offset = "UTC +11"
                        },
                        new
                        {
                            ID = new Guid("03a4d964-b759-43da-b184-1c21e1a100ea"),
                            Abbreviation = "LHST",
                            Location = "Australia",
                            Name = "Lord Howe Standard Time",
                            Offset = "UTC +10:30"
                        },
                        new
                        {
                            ID = new Guid("cc40ee64-544d-414f-b0f3-b1d181be09ab"),
                            Abbreviation = "LINT",
                            Location = "Pacific",
                            Name = "Line Islands Time",
                            Offset = "UTC +14"
                        },
                        new
                        {
                            ID = new Guid("3b6c3943-7f4c-4a23-a07b-392dba862eb0"),
                            Abbreviation = "M",
                            Location = "Military",
                            Name = "Mike Time Zone",
                            Offset = "UTC +12"
                        },
                        new
                        {
                            ID = new Guid("81622b10-0a6c-4697-854b-1a5a641acbdb"),
                            Abbreviation = "MAGST",
                            Location = "Asia",
                            Name = "Magadan Summer Time",
                            Offset = "UTC +12"
                        },
                        new
                        {
                            ID = new Guid("552ece6c-8214-446d-9cc1-5838d326e510"),
                            Abbreviation = "MAGT",
                            Location = "Asia",
                            Name = "Magadan Time",
                            Offset = "UTC +11"
                        },
                        new
                        {
                            ID = new Guid("47e10543-3736-4302-af1e-3c53f240024e"),
                            Abbreviation = "MART",
                            Location = "Pacific",
                            Name = "Marquesas Time",
                            Offset = "UTC -9:30"
                        },
                        new
                        {
                            ID = new Guid("25d9f7cc-4c40-4bc1-bafb-270b94ace6c7"),
                            Abbreviation = "MAWT",
                            Location = "Antarctica",
                            Name = "Mawson Time",
                            Offset = "UTC +5"
                        },
                        new
                        {
                            ID = new Guid("be2c4ec2-e953-4ef7-a273-749734572ae8"),
                            Abbreviation = "MDT",
                            Location = "North America",
                            Name = "Mountain Daylight Time",
                            Offset = "UTC -6"
                        },
                        new
                        {
                            ID = new Guid("df5c64e6-330c-44bc-854f-a5c481808b11"),
                            Abbreviation = "MHT",
                            Location = "Pacific",
                            Name = "Marshall Islands Time",
                            Offset = "UTC +12"
                        },
                        new
                        {
                            ID = new Guid("f1f40e72-86af-4826-8cf5-0b90a5147f41"),
                            Abbreviation = "MMT",
                            Location = "Asia",
                            Name = "Myanmar Time",
                            Offset = "UTC +6:30"
                        },
                        new
                        {
                            ID = new Guid("cbacde81-916c-404a-950e-de35650d74a4"),
                            Abbreviation = "MSD",
                            Location = "Europe",
                            Name = "Moscow Daylight Time",
                            Offset = "UTC +4"
                        },
                        new
                        {
                            ID = new Guid("b40b5397-e362-453f-96e6-d0fbe49cb180"),
                            Abbreviation = "MSK",
                            Location = "Europe, Asia",
                            Name = "Moscow Standard Time",
                            Offset = "UTC +3"
                        },
                        new
                        {
                            ID = new Guid("16a03ee0-ef1a-4a36-9480-1e0fa942f03d"),
                            Abbreviation = "MST",
                            Location = "North America",
                            Name = "Mountain Standard Time",
                            Offset = "UTC -7"
                        },
                        new
                        {
                            ID = new Guid("987a29f0-6260-4750-98e7-78abc89ad1ec"),
                            Abbreviation = "MT",
                            Location = "North America",
                            Name = "Mountain Time",
                            Offset = "UTC -7:00 / -6:00"
                        },
                        new
                        {
                            ID = new Guid("f6748d4f-410d-4ebf-9825-8e35763858c7"),
                            Abbreviation = "MUT",
                            Location = "Africa",
                            Name = "Mauritius Time",
                            Offset = "UTC +4"
                        },
                        new
                        {
                            ID = new Guid("b22fd354-18f4-4098-8bd4-8742b193fb3d"),
                            Abbreviation = "MVT",
                            Location = "Asia",
                            Name = "Maldives Time",
                            Offset = "UTC +5"
                        },
                        new
                        {
                            ID = new Guid("f83003b3-3300-4065-ab60-73cf3955aa29"),
                            Abbreviation = "MYT",
                            Location = "Asia",
                            Name = "Malaysia Time",
                            Offset = "UTC +8"
                        },
                        new
                        {
                            ID = new Guid("09b060d1-8119-4c0a-be7d-db5df3c26cfa"),
                            Abbreviation = "N",
                            Location = "Military",
                            Name = "November Time Zone",
                            Offset = "UTC -1"
                        },
                        new
                        {
                            ID = new Guid("df4c18f6-bccc-4421-8240-a7d6e2249e0f"),
                            Abbreviation = "NCT",
                            Location = "Pacific",
                            Name = "New Caledonia Time",
                            Offset = "UTC +11"
                        },
                        new
                        {
                            ID = new Guid("fa0c2a38-0d90-4a19-aced-ea89c4e73c57"),
                            Abbreviation = "NDT",
                            Location = "North America",
                            Name = "Newfoundland Daylight Time",
                            Offset = "UTC -2:30"
                        },
                        new
                        {
                            ID = new Guid("1b2ba718-f5f9-410f-b64b-df412cfcbefa"),
                            Abbreviation = "NFDT",
                            Location = "Australia",
                            Name = "Norfolk Daylight Time",
                            Offset = "UTC +12"
                        },
                        new
                        {
                            ID = new Guid("4e8c4f0d-e890-4ea8-914a-18775294986b"),
                            Abbreviation = "NFT",
                            Location = "Australia",
                            Name = "Norfolk Time",
                            Offset = "UTC +11"
                        },
                        new
                        {
                            ID = new Guid("b7b1a65f-4e54-4ea2-ad89-d67f181f936e"),
                            Abbreviation = "NOVST",
                            Location = "Asia",
                            Name = "Novosibirsk Summer Time",
                            Offset = "UTC +7"
                        },
                        new
                        {
                            ID = new Guid("94e9b535-47a2-4556-9d37-2d5aefa2d3e0"),
                            Abbreviation = "NOVT",
                            Location = "Asia",
                            Name = "Novosibirsk Time",
                            Offset = "UTC +7"
                        },
                        new
                        {
                            ID = new Guid("e230b6b2-8226-4959-aede-95dbeede2a96"),
                            Abbreviation = "NPT",
                            Location = "Asia",
                            Name = "Nepal Time",
                            Offset = "UTC +5:45"
                        },
                        new
                        {
                            ID = new Guid("f88d20be-e9c5-4c07-bbb6-d804763acc0a"),
                            Abbreviation = "NRT",
                            Location = "Pacific",
                            Name = "Nauru Time",
                            Offset = "UTC +12"
                        },
                        new
                        {
                            ID = new Guid("d141b0b1-65fc-442b-ba6e-b80d7f618bd0"),
                            Abbreviation = "NST",
                            Location = "North America",
                            Name = "Newfoundland Standard Time",
                            Offset = "UTC -3:30"
                        },
                        new
                        {
                            ID = new Guid("3e9ab0b4-1f6a-4146-8651-a8baf78945c1"),
                            Abbreviation = "NUT",
                            Location = "Pacific",
                            Name = "Niue Time",
                            Offset = "UTC -11"
                        },
                        new
                        {
                            ID = new Guid("f7c27c4f-d524-4082-ba5b-758d068024d3"),
                            Abbreviation = "NZDT",
                            Location = "Pacific, Antarctica",
                            Name = "New Zealand Daylight Time",
                            Offset = "UTC +13"
                        },
                        new
                        {
                            ID = new Guid("4c140c08-887a-4b85-8fe4-cbf1432762da"),
                            Abbreviation = "NZST",
                            Location = "Pacific, Antarctica",
                            Name = "New Zealand Standard Time",
                            Offset = "UTC +12"
                        },
                        new
                        {
                            ID = new Guid("49a2ea22-88de-4907-98a0-6a3c521f33a8"),
                            Abbreviation = "O",
                            Location = "Military",
                            Name = "Oscar Time Zone",
                            Offset = "UTC -2"
                        },
                        new
                        {
                            ID = new Guid("aea8f75e-8e40-4d05-bca4-26a985476aa8"),
                            Abbreviation = "OMSST",
                            Location = "Asia",
                            Name = "Omsk Summer Time",
                            Offset = "UTC +7"
                        },
                        new
                        {
                            ID = new Guid("5acc44be-c38c-4175-95f3-bef7bee6b852"),
                            Abbreviation = "OMST",
                            Location = "Asia",
                            Name = "Omsk Standard Time",
                            Offset = "UTC +6"
                        },
                        new
                        {
                            ID = new Guid("d4700e1c-e224-42e2-99e9-bcd6293c8a9f"),
                            Abbreviation = "ORAT",
                            Location = "Asia",
                            Name = "Oral Time",
                            Offset = "UTC +5"
                        },
                        new
                        {
                            ID = new Guid("c5215cce-4dd6-410b-9d55-50b7c09afb46"),
                            Abbreviation = "P",
                            Location = "Military",
                            Name = "Papa Time Zone",
                            Offset = "UTC -3"
                        },
                        new
                        {
                            ID = new Guid("ce6ef11b-0e60-43bb-9bc8-2fadc447e3ec"),
                            Abbreviation = "PDT",
                            Location = "North America",
                            Name = "Pacific Daylight Time",
                            Offset = "UTC -7"
                        },
                        new
                        {
                            ID = new Guid("848e32fe-718a-41d4-b016-3b1f85cb40d8"),
                            Abbreviation = "PET",
                            Location = "South America",
                            Name = "Peru Time",
                            Offset = "UTC -5"
                        },
                        new
                        {
                            ID = new Guid("658e0a0f-1a1a-4779-95fa-7ffd38943c5f"),
                            Abbreviation = "PETST",
                            Location = "Asia",
                            Name = "Kamchatka Summer Time",
                            Offset = "UTC +12"
                        },
                        new
                        {
                            ID = new Guid("fc26bef0-c2f1-4668-bbde-511ecaa30eb5"),
                            Abbreviation = "PETT",
                            Location = "Asia",
                            Name = "Kamchatka Time",
                            Offset = "UTC +12"
                        },
                        new
                        {
                            ID = new Guid("f63f11fd-fad0-4809-96e6-718bf51d0344"),
                            Abbreviation = "PGT",
                            Location = "Pacific",
                            Name = "Papua New Guinea Time",
                            Offset = "UTC +10"
                        },
                        new
                        {
                            ID = new Guid("767c11e8-1e31-42bc-b526-7f9a6fc8027e"),
                            Abbreviation = "PHOT",
                            Location = "Pacific",
                            Name = "Phoenix Island Time",
                            Offset = "UTC +13"
                        },
                        new
                        {
                            ID = new Guid("e8d9c19c-750a-4da3-ac8a-5597add09aee"),
                            Abbreviation = "PHT",
                            Location = "Asia",
                            Name = "Philippine Time",
                            Offset = "UTC +8"
                        },
                        new
                        {
                            ID = new Guid("dc6a5e51-1a42-4d04-8dfd-8c5400b0c9fc"),
                            Abbreviation = "PKT",
                            Location = "Asia",
                            Name = "Pakistan Standard Time",
                            Offset = "UTC +5"
                        },
                        new
                        {
                            ID = new Guid("3b637978-15b4-4201-846c-27f6f8f0f8f9"),
                            Abbreviation = "PMDT",
                            Location = "North America",
                            Name = "Pierre & Miquelon Daylight Time",
                            Offset = "UTC -2"
                        },
                        new
                        {
                            ID = new Guid("4d6e82ab-a873-4e6c-9457-9398cf8621b8"),
                            Abbreviation = "PMST",
                            Location = "North America",
                            Name = "Pierre & Miquelon Standard Time",
                            Offset = "UTC -3"
                        },
                        new
                        {
                            ID = new Guid("149375cb-8355-4ffd-a767-8dadc3319c63"),
                            Abbreviation = "PONT",
                            Location = "Pacific",
                            Name = "Pohnpei Standard Time",
                            Offset = "UTC +11"
                        },
                        new
                        {
                            ID = new Guid("830ac697-a556-4c3a-8e2a-f09da3b37473"),
                            Abbreviation = "PST",
                            Location = "North America",
                            Name = "Pacific Standard Time",
                            Offset = "UTC -8"
                        },
                        new
                        {
                            ID = new Guid("9ee166a6-a27f-4df4-995a-41acaeba1fcc"),
                            Abbreviation = "PST",
                            Location = "Pacific",
                            Name = "Pitcairn Standard Time",
                            Offset = "UTC -8"
                        },
                        new
                        {
                            ID = new Guid("78757aff-e683-4756-b261-dba1db219e71"),
                            Abbreviation = "PT",
                            Location = "North America",
                            Name = "Pacific Time",
                            Offset = "UTC -8:00 / -7:00"
                        },
                        new
                        {
                            ID = new Guid("6c014339-e96d-4459-8e51-0c46cc01a0ad"),
                            Abbreviation = "PWT",
                            Location = "Pacific",
                            Name = "Palau Time",
                            Offset = "UTC +9"
                        },
                        new
                        {
                            ID = new Guid("52bcb710-a2f4-4762-b1d8-7aa151740924"),
                            Abbreviation = "PYST",
                            Location = "South America",
                            Name = "Paraguay Summer Time",
                            Offset = "UTC -3"
                        },
                        new
                        {
                            ID = new Guid("038226d6-11f6-4b86-98e9-6796ff0f3ac5"),
                            Abbreviation = "PYT",
                            Location = "South America",
                            Name = "Paraguay Time",
                            Offset = "UTC -4"
                        },
                        new
                        {
                            ID = new Guid("efd65f4e-99a9-432a-9d1c-359ac2cde319"),
                            Abbreviation = "PYT",
                            Location = "Asia",
                            Name = "Pyongyang Time",
                            Offset = "UTC +8:30"
                        },
                        new
                        {
                            ID = new Guid("bea3fc4e-c3f2-4227-a881-1aa5a813b2c9"),
                            Abbreviation = "Q",
                            Location = "Military",
                            Name = "Quebec Time Zone",
                            Offset = "UTC -4"
                        },
                        new
                        {
                            ID = new Guid("d5818744-fc19-447d-b361-982046130562"),
                            Abbreviation = "QYZT",
                            Location = "Asia",
                            Name = "Qyzylorda Time",
                            Offset = "UTC +6"
                        },
                        new
                        {
                            ID = new Guid("42bc5da8-546d-41d6-84c5-8e18f261b1b7"),
                            Abbreviation = "R",
                            Location = "Military",
                            Name = "Romeo Time Zone",
                            Offset = "UTC -5"
                        },
                        new
                        {
                            ID = new Guid("ddbd4ed4-027f-4c18-aa50-7a7c82a91010"),
                            Abbreviation = "RET",
                            Location = "Africa",
                            Name = "Reunion Time",
                            Offset = "UTC +4"
                        },
                        new
                        {
                            ID = new Guid("2c9da4f5-68cc-44e7-bf59-83b543077ea6"),
                            Abbreviation = "ROTT",
                            Location = "Antarctica",
                            Name = "Rothera Time",
                            Offset = "UTC -3"
                        },
                        new
                        {
                            ID = new Guid("c3a5db79-4c99-4540-92b8-0bcfbcee04c1"),
                            Abbreviation = "S",
                            Location = "Military",
                            Name = "Sierra Time Zone",
                            Offset = "UTC -6"
                        },
                        new
                        {
                            ID = new Guid("d184d320-1993-4357-b215-ae80cadafedc"),
                            Abbreviation = "SAKT",
                            Location = "Asia",
                            Name = "Sakhalin Time",
                            Offset = "UTC +11"
                        },
                        new
                        {
                            ID = new Guid("96918220-718a-4a0e-8e9d-c221aeb5c8fc"),
                            Abbreviation = "SAMT",
                            Location = "Europe",
                            Name = "Samara Time",
                            Offset = "UTC +4"
                        },
                        new
                        {
                            ID = new Guid("e75cfa17-0c71-4805-96f1-cbeb8b8fd81e"),
                            Abbreviation = "SAST",
                            Location = "Africa",
                            Name = "South Africa Standard Time",
                            Offset = "UTC +2"
                        },
                        new
                        {
                            ID = new Guid("782dd44a-15aa-4525-b97d-f36c07ccd069"),
                            Abbreviation = "SBT",
                            Location = "Pacific",
                            Name = "Solomon Islands Time",
                            Offset = "UTC +11"
                        },
                        new
                        {
                            ID = new Guid("2fb7d58f-39aa-453b-9534-8274c964853a"),
                            Abbreviation = "SCT",
                            Location = "Africa",
                            Name = "Seychelles Time",
                            Offset = "UTC +4"
                        },
                        new
                        {
                            ID = new Guid("557d5b33-5feb-4f56-ad8f-dbef8640439e"),
                            Abbreviation = "SGT",
                            Location = "Asia",
                            Name = "Singapore Time",
                            Offset = "UTC +8"
                        },
                        new
                        {
                            ID = new Guid("a3ee268d-a1a6-463e-9938-8f1c6577004e"),
                            Abbreviation = "SRET",
                            Location = "Asia",
                            Name = "Srednekolymsk Time",
                            Offset = "UTC +11"
                        },
                        new
                        {
                            ID = new Guid("679c5828-9300-449b-aff3-743ea87dc454"),
                            Abbreviation = "SRT",
                            Location = "South America",
                            Name = "Suriname Time",
                            Offset = "UTC -3"
                        },
                        new
                        {
                            ID = new Guid("5d42cf72-9144-44dc-93cf-32bfd31b5c75"),
                            Abbreviation = "SST",
                            Location = "Pacific",
                            Name = "Samoa Standard Time",
                            Offset = "UTC -11"
                        },
                        new
                        {
                            ID = new Guid("920eec6f-c5dd-44c7-9174-2033197d3eab"),
                            Abbreviation = "SYOT",
                            Location = "Antarctica",
                            Name = "Syowa Time",
                            Offset = "UTC +3"
                        },
                        new
                        {
                            ID = new Guid("f4b65d36-0e70-4b49-a0fb-b2f7fa732f96"),
                            Abbreviation = "T",
                            Location = "Military",
                            Name = "Tango Time Zone",
                            Offset = "UTC -7"
                        },
                        new
                        {
                            ID = new Guid("7cb11656-24fc-4989-aa73-5b30c0167935"),
                            Abbreviation = "TAHT",
                            Location = "Pacific",
                            Name = "Tahiti Time",
                            Offset = "UTC -10"
                        },
                        new
                        {
                            ID = new Guid("1481bfee-175d-45da-97db-4a161c686d09"),
                            Abbreviation = "TFT",
                            Location = "Indian Ocean",
                            Name = "French Southern and Antarctic Time",
                            Offset = "UTC +5"
                        },
                        new
                        {
                            ID = new Guid("a862514a-b553-4821-a5db-9a4c57809427"),
                            Abbreviation = "TJT",
                            Location = "Asia",
                            Name = "Tajikistan Time",
                            Offset = "UTC +5"
                        },
                        new
                        {
                            ID = new Guid("01b88417-422a-4ac9-8d6d-afc4a6386a8b"),
                            Abbreviation = "TKT",
                            Location = "Pacific",
                            Name = "Tokelau Time",
                            Offset = "UTC +13"
                        },
                        new
                        {
                            ID = new Guid("783f9c82-b0c2-46ed-ab27-b3396e486329"),
                            Abbreviation = "TLT",
                            Location = "Asia",
                            Name = "East Timor Time",
                            Offset = "UTC +9"
                        },
                        new
                        {
                            ID = new Guid("1581d89d-1bb1-48a5-b01a-d96140bcdc83"),
                            Abbreviation = "TMT",
                            Location = "Asia",
                            Name = "Turkmenistan Time",
                            Offset = "UTC +5"
                        },
                        new
                        {
                            ID = new Guid("37669243-532f-454d-a30f-31855b03ed2b"),
                            Abbreviation = "TOST",
                            Location = "Pacific",
                            Name = "Tonga Summer Time",
                            Offset = "UTC +14"
                        },
                        new
                        {
                            ID = new Guid("d1651ff0-48af-419e-b0ba-88d40f2b457b"),
                            Abbreviation = "TOT",
                            Location = "Pacific",
                            Name = "Tonga Time",
                            Offset = "UTC +13"
                        },
                        new
                        {
                            ID = new Guid("eaf56776-9531-4248-8866-7212b87bdc29"),
                            Abbreviation = "TRT",
                            Location = "Asia, Europe",
                            Name = "Turkey Time",
                            Offset = "UTC +3"
                        },
                        new
                        {
                            ID = new Guid("5b08c1d0-e502-4930-a0e7-014dc46a31ba"),
                            Abbreviation = "TVT",
                            Location = "Pacific",
                            Name = "Tuvalu Time",
                            Offset = "UTC +12"
                        },
                        new
                        {
                            ID = new Guid("057cc313-f302-4787-9a3a-d3b2e75da17b"),
                            Abbreviation = "U",
                            Location = "Military",
                            Name = "Uniform Time Zone",
                            Offset = "UTC -8"
                        },
                        new
                        {
                            ID = new Guid("29aa384e-98c9-42b0-8074-853ac5643959"),
                            Abbreviation = "ULAST",
                            Location = "Asia",
                            Name = "Ulaanbaatar Summer Time",
                            Offset = "UTC +9"
                        },
                        new
                        {
                            ID = new Guid("3a0b38f2-c7ad-4820-a153-bca390c33069"),
                            Abbreviation = "ULAT",
                            Location = "Asia",
                            Name = "Ulaanbaatar Time",
                            Offset = "UTC +8"
                        },
                        new
                        {
                            ID = new Guid("f0d4788b-e840-4831-af94-042c32189d22"),
                            Abbreviation = "UTC",
                            Location = "Worldwide",
                            Name = "Coordinated Universal Time",
                            Offset = "UTC"
                        },
                        new
                        {
                            ID = new Guid("ec911209-9b74-42ff-bbaf-ea756c416231"),
                            Abbreviation = "UYST",
                            Location = "South America",
                            Name = "Uruguay Summer Time",
                            Offset = "UTC -2"
                        },
                        new
                        {
                            ID = new Guid("86ff2679-c34f-4218-8efe-564018fe5b7c"),
                            Abbreviation = "UYT",
                            Location = "South America",
                            Name = "Uruguay Time",
                            Offset = "UTC -3"
                        },
                        new
                        {
                            ID = new Guid("62ab3fb7-c2f7-43db-837a-374bc513acef"),
                            Abbreviation = "UZT",
                            Location = "Asia",
                            Name = "Uzbekistan Time",
                            Offset = "UTC +5"
                        },
                        new
                        {
                            ID = new Guid("1da7c7a3-27ce-4b0d-a733-680ad57756b0"),
                            Abbreviation = "V",
                            Location = "Military",
                            Name = "Victor Time Zone",
                            Offset = "UTC -9"
                        },
                        new
                        {
                            ID = new Guid("2966a158-7d9c-47d6-bd14-2e58cbf8f7f8"),
                            Abbreviation = "VET",
                            Location = "South America",
                            Name = "Venezuelan Standard Time",
                            Offset = "UTC -4"
                        },
                        new
                        {
                            ID = new Guid("879faab3-1e4a-400c-8772-ac0671308cba"),
                            Abbreviation = "VLAST",
                            Location = "Asia",
                            Name = "Vladivostok Summer Time",
                            Offset = "UTC +11"
                        },
                        new
                        {
                            ID = new Guid("5b942fcd-0dd8-40e4-ab9c-9192f0ce7704"),
                            Abbreviation = "VLAT",
                            Location = "Asia",
                            Name = "Vladivostok Time",
                            Offset = "UTC +10"
                        },
                        new
                        {
                            ID = new Guid("557ab420-9dbd-474d-9ec7-3af25794c396"),
                            Abbreviation = "VOST",
                            Location = "Antarctica",
                            Name = "Vostok Time",
                            Offset = "UTC +6"
                        },
                        new
                        {
                            ID = new Guid("48cf9901-e509-451a-9cb8-3734b8d3344b"),
                            Abbreviation = "VUT",
                            Location = "Pacific",
                            Name = "Vanuatu Time",
                            Offset = "UTC +11"
                        },
                        new
                        {
                            ID = new Guid("5256ea68-0c14-4997-a634-d9214b643dc2"),
                            Abbreviation = "W",
                            Location = "Military",
                            Name = "Whiskey Time Zone",
                            Offset = "UTC -10"
                        },
                        new
                        {
                            ID = new Guid("73c4a136-76ed-49a8-bf8a-ff1d7b8f04a2"),
                            Abbreviation = "WAKT",
                            Location = "Pacific",
                            Name = "Wake Time",
                            Offset = "UTC +12"
                        },
                        new
                        {
                            ID = new Guid("0e0f0dcd-6aa0-424d-ad98-999b4d698ddf"),
                            Abbreviation = "WARST",
                            Location = "South America",
                            Name = "Western Argentine Summer Time",
                            Offset = "UTC -3"
                        },
                        new
                        {
                            ID = new Guid("0c5eb843-e40d-4410-9510-15730cd19825"),
                            Abbreviation = "WAST",
                            Location = "Africa",
                            Name = "West Africa Summer Time",
                            Offset = "UTC +2"
                        },
                        new
                        {
                            ID = new Guid("1714638d-5b70-4a2f-8776-19aac70d6c95"),
                            Abbreviation = "WAT",
                            Location = "Africa",
                            Name = "West Africa Time",
                            Offset = "UTC +1"
                        },
                        new
                        {
                            ID = new Guid("ec43692f-daeb-4cae-a48b-e55250cc975b"),
                            Abbreviation = "WEST",
                            Location = "Europe, Africa",
                            Name = "Western European Summer Time",
                            Offset = "UTC +1"
                        },
                        new
                        {
                            ID = new Guid("b7b2b526-2174-4db9-9c8e-f2855c3f5ef7"),
                            Abbreviation = "WET",
                            Location = "Europe, Africa",
                            Name = "Western European Time",
                            Offset = "UTC +0"
                        },
                        new
                        {
                            ID = new Guid("9d2c9306-412c-495c-ae94-45b7c65cb51c"),
                            Abbreviation = "WFT",
                            Location = "Pacific",
                            Name = "Wallis and Futuna Time",
                            Offset = "UTC +12"
                        },
                        new
                        {
                            ID = new Guid("a4427d51-b472-4b3e-be91-58ba79d77b31"),
                            Abbreviation = "WGST",
                            Location = "North America",
                            Name = "Western Greenland Summer Time",
                            Offset = "UTC -2"
                        },
                        new
                        {
                            ID = new Guid("022300a8-83cf-4a96-80e7-46847d4a93f0"),
                            Abbreviation = "WGT",
                            Location = "North America",
                            Name = "West Greenland Time",
                            Offset = "UTC -3"
                        },
                        new
                        {
                            ID = new Guid("39686e8c-4b94-4fb5-917e-d51a1a17c37a"),
                            Abbreviation = "WIB",
                            Location = "Asia",
                            Name = "Western Indonesian Time",
                            Offset = "UTC +7"
                        },
                        new
                        {
                            ID = new Guid("445fe196-2b6e-47c6-bad2-dc831815f9ce"),
                            Abbreviation = "WIT",
                            Location = "Asia",
                            Name = "Eastern Indonesian Time",
                            Offset = "UTC +9"
                        },
                        new
                        {
                            ID = new Guid("1f547c63-4f83-4f42-9d62-d2f2d7b7ddfe"),
                            Abbreviation = "WITA",
                            Location = "Asia",
                            Name = "Central Indonesian Time",
                            Offset = "UTC +8"
                        },
                        new
                        {
                            ID = new Guid("41330e68-5043-4919-b55f-9cfcd53c9022"),
                            Abbreviation = "WST",
                            Location = "Pacific",
                            Name = "West Samoa Time",
                            Offset = "UTC +13"
                        },
                        new
                        {
                            ID = new Guid("281977ab-e8eb-4f5e-9d3d-bd8586933ec0"),
                            Abbreviation = "WST",
                            Location = "Africa",
                            Name = "Western Sahara Summer Time",
                            Offset = "UTC +1"
                        },
                        new
                        {
                            ID = new Guid("d4def4fc-3f52-4aeb-8676-0b96e8e3e013"),
                            Abbreviation = "WT",
                            Location = "Africa",
                            Name = "Western Sahara Standard Time",
                            Offset = "UTC +0"
                        },
                        new
                        {
                            ID = new Guid("21de6b8a-32ed-4a99-a2ad-178ed6815f61"),
                            Abbreviation = "X",
                            Location = "Military",
                            Name = "X-ray Time Zone",
                            Offset = "UTC -11"
                        },
                        new
                        {
                            ID = new Guid("1af0d013-f0f5-4b8d-b2f4-fbd3f47c1f3b"),
                            Abbreviation = "Y",
                            Location = "Military",
                            Name = "Yankee Time Zone",
                            Offset = "UTC -12"
                        },
                        new
                        {
                            ID = new Guid("0f5c1a67-ed24-43b0-84b2-b9b7107869f6"),
                            Abbreviation = "YAKST",
                            Location = "Asia",
                            Name = "Yakutsk Summer Time",
                            Offset = "UTC +10"
                        },
                        new
                        {
                            ID = new Guid("6589c5bd-c688-466e-abc3-d7397920afe6"),
                            Abbreviation = "YAKT",
                            Location = "Asia",
                            Name = "Yakutsk Time",
                            Offset = "UTC +9"
                        },
                        new
                        {
                            ID = new Guid("74891baa-751d-44c5-8d67-e4257812af81"),
                            Abbreviation = "YAPT",
                            Location = "Pacific",
                            Name = "Yap Time",
                            Offset = "UTC +10"
                        },
                        new
                        {
                            ID = new Guid("57e1e62b-bcd5-42d5-a847-b0a2a2a21e44"),
                            Abbreviation = "YEKST",
                            Location = "Asia",
                            Name = "Yekaterinburg Summer Time",
                            Offset = "UTC +6"
                        },
                        new
                        {
                            ID = new Guid("854f3bf9-99a9-472c-a77f-2eab3b27ed90"),
                            Abbreviation = "YEKT",
                            Location = "Asia",
                            Name = "Yekaterinburg Time",
                            Offset = "UTC +5"
                        },
                        new
                        {
                            ID = new Guid("5a46848f-b396-4276-8a9f-44dd049d8343"),
                            Abbreviation = "Z",
                            Location = "Military",
                            Name = "Zulu Time Zone",
                            Offset = "UTC +0"
                        });
                });

            // Profiler setup tying an API key and a customer to CPU, memory and default
            // configuration rows, plus two sampling timings.
            modelBuilder.Entity("CYTARIX.Data.Profiler.Profiler", b =>
                {
                    b.Property<Guid?>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier")
                        .HasDefaultValueSql("NEWSEQUENTIALID()");

                    // ApiKeyID is a non-nullable Guid, and the three configuration IDs are Guid?
                    // with IsRequired. Both forms give NOT NULL columns.
                    b.Property<Guid>("ApiKeyID")
                        .HasColumnType("uniqueidentifier");

                    // Each profiler needs exactly one CPU, one memory and one default
                    // configuration row. The indexes below are not unique, so two profilers may
                    // share one configuration row.
                    b.Property<Guid?>("CPUConfigurationID")
                        .IsRequired()
                        .HasColumnType("uniqueidentifier");

                    b.Property<Guid?>("CreatedByID")
                        .IsRequired()
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime?>("CreatedDate")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("datetime2")
                        .HasDefaultValueSql("GETUTCDATE()");

                    // Required customer, made a NoAction foreign key later.
                    b.Property<Guid?>("CustomerID")
                        .IsRequired()
                        .HasColumnType("uniqueidentifier");

                    b.Property<Guid?>("DefaultConfigurationID")
                        .IsRequired()
                        .HasColumnType("uniqueidentifier");

                    // Soft-delete columns. DeletedByID is what the ApiKeyID index filter tests.
                    b.Property<Guid?>("DeletedByID")
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime?>("DeletedDate")
                        .HasColumnType("datetime2");

                    b.Property<Guid?>("MemoryConfigurationID")
                        .IsRequired()
                        .HasColumnType("uniqueidentifier");

                    // double maps to SQL Server float, an 8-byte binary floating-point type, so a
                    // value such as 0.1 is stored approximately. SampleResetMins below uses the
                    // same type.
                    b.Property<double>("SampleDurationSecs")
                        .HasColumnType("float");

                    b.Property<double>("SampleResetMins")
                        .HasColumnType("float");

                    b.HasKey("ID");

                    // Non-unique and filtered to profilers with DeletedByID null. One key may have
                    // several active profilers, and soft-deleted ones leave the index.
                    b.HasIndex("ApiKeyID")
                        .HasFilter("DeletedByID is null");

                    // Foreign-key indexes for the configuration and customer links.
                    b.HasIndex("CPUConfigurationID");

                    b.HasIndex("CustomerID");

                    b.HasIndex("DefaultConfigurationID");

                    b.HasIndex("MemoryConfigurationID");

                    b.ToTable("Profiler");
                });

            // CPU trigger settings: an int threshold and an Enabled flag. Profilers reference
            // these rows through a cascading foreign key.
            modelBuilder.Entity("CYTARIX.Data.Profiler.ProfilerCPUConfiguration", b =>
                {
                    b.Property<Guid?>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier")
                        .HasDefaultValueSql("NEWSEQUENTIALID()");

                    // Plain int with no range check.
                    b.Property<int>("CPUThreshold")
                        .HasColumnType("int");

                    b.Property<Guid?>("CreatedByID")
                        .IsRequired()
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime?>("CreatedDate")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("datetime2")
                        .HasDefaultValueSql("GETUTCDATE()");

                    b.Property<Guid?>("DeletedByID")
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime?>("DeletedDate")
                        .HasColumnType("datetime2");

                    // A non-nullable bool with no default, so a new configuration is disabled
                    // unless the code sets Enabled.
                    b.Property<bool>("Enabled")
                        .HasColumnType("bit");

                    b.HasKey("ID");

                    b.ToTable("ProfilerCPUConfiguration");
                });

            // Default profiler settings, holding only an Enabled flag and audit columns.
            modelBuilder.Entity("CYTARIX.Data.Profiler.ProfilerDefaultConfiguration", b =>
                {
                    b.Property<Guid?>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier")
                        .HasDefaultValueSql("NEWSEQUENTIALID()");

                    b.Property<Guid?>("CreatedByID")
                        .IsRequired()
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime?>("CreatedDate")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("datetime2")
                        .HasDefaultValueSql("GETUTCDATE()");

                    b.Property<Guid?>("DeletedByID")
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime?>("DeletedDate")
                        .HasColumnType("datetime2");

                    b.Property<bool>("Enabled")
                        .HasColumnType("bit");

                    b.HasKey("ID");

                    b.ToTable("ProfilerDefaultConfiguration");
                });

            // Memory trigger settings: an int threshold and an Enabled flag, cascading to the
            // profilers that use them.
            modelBuilder.Entity("CYTARIX.Data.Profiler.ProfilerMemoryConfiguration", b =>
                {
                    b.Property<Guid?>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier")
                        .HasDefaultValueSql("NEWSEQUENTIALID()");

                    b.Property<Guid?>("CreatedByID")
                        .IsRequired()
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime?>("CreatedDate")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("datetime2")
                        .HasDefaultValueSql("GETUTCDATE()");

                    b.Property<Guid?>("DeletedByID")
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime?>("DeletedDate")
                        .HasColumnType("datetime2");

                    b.Property<bool>("Enabled")
                        .HasColumnType("bit");

                    // Plain int with no range check.
                    b.Property<int>("MemoryThreshold")
                        .HasColumnType("int");

                    b.HasKey("ID");

                    b.ToTable("ProfilerMemoryConfiguration");
                });

            // Storage container per customer and week, with its connection string. Trace files
            // point at one.
            modelBuilder.Entity("CYTARIX.Data.Trace.BlobContainer", b =>
                {
                    b.Property<Guid?>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier")
                        .HasDefaultValueSql("NEWSEQUENTIALID()");

                    // Required and unbounded, and not indexed.
                    b.Property<string>("BlobConnectionString")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    // A non-nullable DateTime with no default. Nothing here ties its value to a
                    // particular weekday.
                    b.Property<DateTime>("ContainerWeek")
                        .HasColumnType("datetime2");

                    b.Property<Guid?>("CustomerID")
                        .IsRequired()
                        .HasColumnType("uniqueidentifier");

                    b.HasKey("ID");

                    // Index for the customer foreign key. There is none on ContainerWeek, so
                    // finding a customer's container for a given week seeks on CustomerID and
                    // filters the rest.
                    b.HasIndex("CustomerID");

                    b.ToTable("BlobContainer");
                });

            // Escalation of a trace file to an urgency, recording who escalated it and when.
            modelBuilder.Entity("CYTARIX.Data.Trace.TraceEscalation", b =>
                {
                    b.Property<Guid?>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier")
                        .HasDefaultValueSql("NEWSEQUENTIALID()");

                    // Required creator. CreatedDate beside it gets the server's UTC time.
                    b.Property<Guid?>("CreatedByID")
                        .IsRequired()
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime?>("CreatedDate")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("datetime2")
                        .HasDefaultValueSql("GETUTCDATE()");

                    // Required with no default, separate from the server-stamped CreatedDate.
                    b.Property<DateTime?>("EscalationDate")
                        .IsRequired()
                        .HasColumnType("datetime2");

                    // Named TraceID, but the relationship pass makes it the foreign key to
                    // TraceFile.
                    b.Property<Guid?>("TraceID")
                        .IsRequired()
                        .HasColumnType("uniqueidentifier");

                    // Required urgency. Its NoAction foreign key points at one of the six seeded
                    // Urgency rows in a fresh database.
                    b.Property<short?>("UrgencyID")
                        .IsRequired()
                        .HasColumnType("smallint");

                    // Required Guid with no relationship, so the database does not check it
                    // against the Identity table, and no index covers it.
                    b.Property<Guid?>("UserEscalating")
                        .IsRequired()
                        .HasColumnType("uniqueidentifier");

                    b.HasKey("ID");

                    // Indexes for the trace file and urgency foreign keys.
                    b.HasIndex("TraceID");

                    b.HasIndex("UrgencyID");

                    b.ToTable("TraceEscalation");
                });

            // Trace file record. It says which key, profiler, customer, container and optional
            // machine and owner it came from, and holds its time span, type, status and trigger
            // data.
            modelBuilder.Entity("CYTARIX.Data.Trace.TraceFile", b =>
                {
                    b.Property<Guid?>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier")
                        .HasDefaultValueSql("NEWSEQUENTIALID()");

                    // Required links to the API key and the blob container, declared as
                    // non-nullable Guids.
                    b.Property<Guid>("ApiKeyID")
                        .HasColumnType("uniqueidentifier");

                    b.Property<Guid>("BlobContainerID")
                        .HasColumnType("uniqueidentifier");

                    b.Property<Guid?>("CreatedByID")
                        .IsRequired()
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime?>("CreatedDate")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("datetime2")
                        .HasDefaultValueSql("GETUTCDATE()");

                    // Required customer, stored on the file itself. The schema does not check it
                    // against the customers of the linked key, profiler or container.
                    b.Property<Guid?>("CustomerID")
                        .IsRequired()
                        .HasColumnType("uniqueidentifier");

                    // A short rather than a short?, so the column is NOT NULL without IsRequired.
                    // It points at Urgency IDs 1 to 6.
                    b.Property<short>("DefaultUrgencyID")
                        .HasColumnType("smallint");

                    b.Property<Guid?>("DeletedByID")
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime?>("DeletedDate")
                        .HasColumnType("datetime2");

                    // EndTime is DateTime? with IsRequired and StartTime is a plain DateTime, so
                    // both columns are NOT NULL.
                    b.Property<DateTime?>("EndTime")
                        .IsRequired()
                        .HasColumnType("datetime2");

                    // Required unbounded file name with no index.
                    b.Property<string>("FileName")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    // FileType and TriggerType are tinyint, holding 0 to 255. No lookup table or
                    // constraint in the model limits them further.
                    b.Property<byte>("FileType")
                        .HasColumnType("tinyint");

                    // MachineID and OwnerID are the only optional links on a trace file. Both
                    // become NoAction foreign keys.
                    b.Property<Guid?>("MachineID")
                        .HasColumnType("uniqueidentifier");

                    b.Property<Guid?>("OwnerID")
                        .HasColumnType("uniqueidentifier");

                    // Required profiler link.
                    b.Property<Guid>("ProfilerID")
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime>("StartTime")
                        .HasColumnType("datetime2");

                    // smallint with no default and no lookup table.
                    b.Property<short>("Status")
                        .HasColumnType("smallint");

                    // decimal(6,2) keeps two decimal places and four integer digits, so the
                    // largest value is 9999.99. An average of 10000 does not fit, and the write
                    // fails.
                    b.Property<decimal?>("TriggerAverageValue")
                        .IsRequired()
                        .HasPrecision(6, 2)
                        .HasColumnType("decimal(6,2)");

                    b.Property<byte>("TriggerType")
                        .HasColumnType("tinyint");

                    // Optional and unbounded text.
                    b.Property<string>("TriggerValues")
                        .HasColumnType("nvarchar(max)");

                    b.HasKey("ID");

                    // One index per foreign key, seven in all, matching the seven relationships in
                    // the second pass.
                    b.HasIndex("ApiKeyID");

                    b.HasIndex("BlobContainerID");

                    b.HasIndex("CustomerID");

                    b.HasIndex("DefaultUrgencyID");

                    b.HasIndex("MachineID");

                    b.HasIndex("OwnerID");

                    b.HasIndex("ProfilerID");

                    b.ToTable("TraceFile");
                });

            // Urgency levels, each with an escalation cost, a priority and an SLA in hours. Trace
            // files, problem descriptions and escalations point at them.
            modelBuilder.Entity("CYTARIX.Data.Trace.Urgency", b =>
                {
                    b.Property<short?>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("smallint");

                    // IDENTITY(1,1) on the smallint key. With seeded IDs 1 to 6, the next runtime
                    // row gets 7.
                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<short?>("ID"), 1L, 1);

                    // decimal(10,2) holds values up to 99999999.99. The seeded costs run from 50
                    // to 1500.
                    b.Property<decimal?>("EscalationCost")
                        .IsRequired()
                        .HasPrecision(10, 2)
                        .HasColumnType("decimal(10,2)");

                    // Plain ints with no check. In the seed rows, a lower Priority goes with a
                    // higher cost and a shorter SLA.
                    b.Property<int>("Priority")
                        .HasColumnType("int");

                    b.Property<int>("SLAHours")
                        .HasColumnType("int");

                    b.HasKey("ID");

                    b.ToTable("Urgency");

                    // Six rows, IDs 1 to 6, with costs 50, 100, 250, 500, 1000 and 1500, SLAHours
                    // 96, 72, 48, 24, 12 and 6, and Priority falling from 5 to 0. Every foreign
                    // key into Urgency is NoAction, so a migration deleting a row still in use
                    // fails.
                    b.HasData(
                        new
                        {
                            ID = (short)1,
                            EscalationCost = new decimal(50),
                            Priority = 5,
                            SLAHours = 96
                        },
                        new
                        {
                            ID = (short)2,
                            EscalationCost = new decimal(100),
                            Priority = 4,
                            SLAHours = 72
                        },
                        new
                        {
                            ID = (short)3,
                            EscalationCost = new decimal(250),
                            Priority = 3,
                            SLAHours = 48
                        },
                        new
                        {
                            ID = (short)4,
                            EscalationCost = new decimal(500),
                            Priority = 2,
                            SLAHours = 24
                        },
                        new
                        {
                            ID = (short)5,
                            EscalationCost = new decimal(1000),
                            Priority = 1,
                            SLAHours = 12
                        },
                        new
                        {
                            ID = (short)6,
                            EscalationCost = new decimal(1500),
                            Priority = 0,
                            SLAHours = 6
                        });
                });

            // Base identity type. Every identity row, whatever its subtype, lives in the Identity
            // table with these columns.
            modelBuilder.Entity("Bravarel.Data.User.AnonymousIdentity", b =>
                {
                    // The key is Guid? with ValueGeneratedOnAdd but no database default. So the
                    // value is produced by EF when the entity is added, not by SQL Server, as on
                    // the other identity-related tables here.
                    b.Property<Guid?>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier");

                    // Plain int, 0 on a new row unless set.
                    b.Property<int>("AccessFailedCount")
                        .HasColumnType("int");

                    b.Property<string>("ClientIPAddress")
                        .IsRequired()
                        .HasMaxLength(64)
                        .HasColumnType("nvarchar(64)");

                    // Not marked as a concurrency token in this model. EF therefore leaves it out
                    // of UPDATE and DELETE WHERE clauses, and by itself it guards nothing.
                    b.Property<string>("ConcurrencyStamp")
                        .IsRequired()
                        .HasMaxLength(75)
                        .HasColumnType("nvarchar(75)");

                    b.Property<DateTime?>("CreatedDate")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("datetime2")
                        .HasDefaultValueSql("GETUTCDATE()");

                    b.Property<Guid?>("DeletedByID")
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime?>("DeletedDate")
                        .HasColumnType("datetime2");

                    // Required email up to 150 characters, the same cap as NormalizedEmail.
                    b.Property<string>("Email")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    // EmailConfirmed, LockoutEnabled, PhoneNumberConfirmed and TwoFactorEnabled
                    // are non-nullable bools, written as false when unset.
                    b.Property<bool>("EmailConfirmed")
                        .HasColumnType("bit");

                    // Optional, unbounded text.
                    b.Property<string>("ForgotPasswordCode")
                        .HasColumnType("nvarchar(max)");

                    // This is also the discriminator column declared further down, so each row's
                    // value here decides which CLR type EF builds when it reads the row.
                    b.Property<short>("IdentityType")
                        .HasMaxLength(15)
                        .HasColumnType("smallint");

                    b.Property<bool>("LockoutEnabled")
                        .HasColumnType("bit");

                    // datetimeoffset keeps the UTC offset with the value, unlike the datetime2
                    // columns used everywhere else in this model.
                    b.Property<DateTimeOffset?>("LockoutEnd")
                        .HasColumnType("datetimeoffset");

                    // Optional, unbounded display name.
                    b.Property<string>("Name")
                        .HasColumnType("nvarchar(max)");

                    // NormalizedEmail and NormalizedUserName are required but have no index or
                    // uniqueness rule in this model, so nothing here stops two identities sharing
                    // one.
                    b.Property<string>("NormalizedEmail")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<string>("NormalizedUserName")
                        .IsRequired()
                        .HasMaxLength(75)
                        .HasColumnType("nvarchar(75)");

                    // Optional, up to 150 characters.
                    b.Property<string>("PasswordHash")
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<string>("PhoneNumber")
                        .HasMaxLength(20)
                        .HasColumnType("nvarchar(20)");

                    b.Property<bool>("PhoneNumberConfirmed")
                        .HasColumnType("bit");

                    // Required, up to 150 characters, with no default.
                    b.Property<string>("SecurityStamp")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<bool>("TwoFactorEnabled")
                        .HasColumnType("bit");

                    // Required, up to 75 characters, the same cap as NormalizedUserName.
                    b.Property<string>("UserName")
                        .IsRequired()
                        .HasMaxLength(75)
                        .HasColumnType("nvarchar(75)");

                    b.HasKey("Id");

                    // Table Identity in the default schema. Every subtype below maps to this same
                    // table.
                    b.ToTable("Identity", (string)null);

                    // IdentityType is the discriminator, and 1 marks a plain AnonymousIdentity.
                    // Subtypes use 2 for UserIdentity, 3 for AnalystIdentity, 4 for
                    // DeveloperIdentity and 5 for SalesIdentity. A query for a type returns its
                    // own rows and its subtypes' rows, so a UserIdentity query brings back values
                    // 2 and 4.
                    b.HasDiscriminator<short>("IdentityType").HasValue((short)1);

                    // A single seeded base-type row. Its IdentityType of 1 matches the base
                    // discriminator, and its fixed Id is how migrations find the row to update or
                    // delete.
                    b.HasData(
                        new
                        {
                            Id = new Guid("9cc30573-9a72-4abc-b9ce-08dc004728bc"),
                            AccessFailedCount = 0,
                            ClientIPAddress = "127.0.0.1",
                            ConcurrencyStamp = "acc8acdf-2abe-4311-a407-cf6d873a4d86",
                            Email = "owner@mail.example",
                            EmailConfirmed = true,
                            ForgotPasswordCode = "",
                            IdentityType = (short)1,
                            LockoutEnabled = false,
                            Name = "owner@mail.example",
                            NormalizedEmail = "owner@mail.example",
                            NormalizedUserName = "SEED_SECRET_PLACEHOLDER",
                            PasswordHash = "555-0100",
                            PhoneNumberConfirmed = true,
                            SecurityStamp = "SEED_SECRET_PLACEHOLDER",
                            TwoFactorEnabled = false,
                            UserName = "owner@mail.example"
                        });
                });

            // Role with a name and a normalized name. No index on NormalizedName is declared here.
            modelBuilder.Entity("Bravarel.Data.User.ApplicationRole", b =>
                {
                    b.Property<Guid?>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier");

                    // Required, 75 characters, and not a concurrency token here either.
                    b.Property<string>("ConcurrencyStamp")
                        .IsRequired()
                        .HasMaxLength(75)
                        .HasColumnType("nvarchar(75)");

                    // Name and NormalizedName allow up to 250 characters each.
                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.Property<string>("NormalizedName")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.HasKey("Id");

                    b.ToTable("ApplicationRole");
                });

            // Claim attached to a role, with creation and update audit columns. It is deleted
            // along with its role.
            modelBuilder.Entity("Bravarel.Data.User.ApplicationRoleClaim", b =>
                {
                    b.Property<Guid?>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier");

                    // ClaimType and ClaimValue are both required and unbounded.
                    b.Property<string>("ClaimType")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("ClaimValue")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    // Role claims require a creator, while user claims below leave CreatedByID
                    // optional.
                    b.Property<Guid?>("CreatedByID")
                        .IsRequired()
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime?>("CreatedDate")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("datetime2")
                        .HasDefaultValueSql("GETUTCDATE()");

                    // Required role, with a cascading foreign key.
                    b.Property<Guid>("RoleId")
                        .HasColumnType("uniqueidentifier");

                    b.Property<Guid?>("UpdatedByID")
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime?>("UpdatedDate")
                        .HasColumnType("datetime2");

                    b.HasKey("Id");

                    b.HasIndex("RoleId");

                    b.ToTable("ApplicationRoleClaim");
                });

            // Claim attached to an identity. Removing the identity does not remove its claims,
            // since that foreign key is NoAction.
            modelBuilder.Entity("Bravarel.Data.User.ApplicationUserClaim", b =>
                {
                    b.Property<Guid?>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier");

                    b.Property<string>("ClaimType")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("ClaimValue")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    // CreatedByID is optional on user claims.
                    b.Property<Guid?>("CreatedByID")
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime?>("CreatedDate")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("datetime2")
                        .HasDefaultValueSql("GETUTCDATE()");

                    b.Property<Guid?>("UpdatedByID")
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime?>("UpdatedDate")
                        .HasColumnType("datetime2");

                    // Required owning identity.
                    b.Property<Guid>("UserId")
                        .HasColumnType("uniqueidentifier");

                    b.HasKey("Id");

                    b.HasIndex("UserId");

                    b.ToTable("ApplicationUserClaim");
                });

            // External login for an identity, keyed by its own Id rather than by provider and
            // provider key.
            modelBuilder.Entity("Bravarel.Data.User.ApplicationUserLogin", b =>
                {
                    b.Property<Guid?>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier");

                    // Server-stamped creation time. Logins have no CreatedByID column.
                    b.Property<DateTime?>("CreatedDate")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("datetime2")
                        .HasDefaultValueSql("GETUTCDATE()");

                    // LoginProvider and ProviderKey are nvarchar(max) and carry no index. Finding
                    // a login by provider and key scans the table, and nothing stops the same pair
                    // appearing twice.
                    b.Property<string>("LoginProvider")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("ProviderDisplayName")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("ProviderKey")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    // Required owning identity.
                    b.Property<Guid>("UserId")
                        .HasColumnType("uniqueidentifier");

                    b.HasKey("Id");

                    b.HasIndex("UserId");

                    b.ToTable("ApplicationUserLogin");
                });

            // Token row for an identity, keyed by its own Id. Nothing in this model stops two rows
            // having the same UserId, LoginProvider and Name.
            modelBuilder.Entity("Bravarel.Data.User.ApplicationUserToken", b =>
                {
                    b.Property<Guid?>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime?>("CreatedDate")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("datetime2")
                        .HasDefaultValueSql("GETUTCDATE()");

                    // LoginProvider, Name and Value are each capped at 100 characters, so a longer
                    // token value fails at SQL Server.
                    b.Property<string>("LoginProvider")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    // Required owning identity.
                    b.Property<Guid>("UserId")
                        .HasColumnType("uniqueidentifier");

                    b.Property<string>("Value")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.HasKey("Id");

                    b.HasIndex("UserId");

                    b.ToTable("ApplicationUserToken");
                });

            // Join row linking an identity to a role.
            modelBuilder.Entity("Bravarel.Data.User.UserRole", b =>
                {
                    b.Property<Guid>("UserId")
                        .HasColumnType("uniqueidentifier");

                    b.Property<Guid>("RoleId")
                        .HasColumnType("uniqueidentifier");

                    // Optional creator. CreatedDate is server-stamped.
                    b.Property<Guid?>("CreatedByID")
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime?>("CreatedDate")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("datetime2")
                        .HasDefaultValueSql("GETUTCDATE()");

                    // Id is generated on add but is not the key. The key is the UserId and RoleId
                    // pair declared below.
                    b.Property<Guid?>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier");

                    // Composite key, so a user holds a given role at most once. Adding the same
                    // pair twice violates the primary key.
                    b.HasKey("UserId", "RoleId");

                    // Index for RoleId. UserId needs none because it leads the primary key.
                    b.HasIndex("RoleId");

                    b.ToTable("UserRole");
                });

            // Analyst subtype. It adds a required analyst level and its own creator column.
            modelBuilder.Entity("Bravarel.Data.User.AnalystIdentity", b =>
                {
                    // Subtype of AnonymousIdentity, stored in the same Identity table.
                    b.HasBaseType("Bravarel.Data.User.AnonymousIdentity");

                    // In a table shared by several types, columns that only a subtype declares are
                    // nullable in the database. So IsRequired here is not enforced by SQL Server,
                    // and rows of other types hold NULL.
                    b.Property<short?>("AnalystLevelID")
                        .IsRequired()
                        .HasColumnType("smallint");

                    // Three subtypes declare CreatedByID, and each gets its own column:
                    // CreatedByID here, SalesIdentity_CreatedByID for sales and
                    // DeveloperIdentity_CreatedByID for developers. Raw SQL must pick the column
                    // that matches IdentityType.
                    b.Property<Guid?>("CreatedByID")
                        .IsRequired()
                        .HasColumnType("uniqueidentifier");

                    // Index for the analyst-level foreign key. Rows of other types keep NULL
                    // entries in it.
                    b.HasIndex("AnalystLevelID");

                    b.ToTable("Identity", (string)null);

                    // HasDiscriminator without arguments reuses the base type's IdentityType
                    // column, and 3 marks analysts.
                    b.HasDiscriminator().HasValue((short)3);
                });

            // Sales subtype with a manager flag and a required manager link to another sales
            // identity.
            modelBuilder.Entity("Bravarel.Data.User.SalesIdentity", b =>
                {
                    b.HasBaseType("Bravarel.Data.User.AnonymousIdentity");

                    // HasColumnName gives this CreatedByID its own column, separate from the
                    // analysts' one.
                    b.Property<Guid?>("CreatedByID")
                        .IsRequired()
                        .HasColumnType("uniqueidentifier")
                        .HasColumnName("SalesIdentity_CreatedByID");

                    // Required bit for manager status, indexed below.
                    b.Property<bool?>("IsManager")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("bit");

                    // Required in the model but, like every subtype-only column, nullable in the
                    // shared table.
                    b.Property<Guid?>("ManagerID")
                        .IsRequired()
                        .HasColumnType("uniqueidentifier");

                    // Indexes for the manager flag and the self-referencing manager foreign key.
                    b.HasIndex("IsManager");

                    b.HasIndex("ManagerID");

                    b.ToTable("Identity", (string)null);

                    // 5 marks sales identities.
                    b.HasDiscriminator().HasValue((short)5);
                });

            // Customer-facing identity with customer, time zone, contact preference and
            // verification fields. DeveloperIdentity derives from it.
            modelBuilder.Entity("Bravarel.Data.User.UserIdentity", b =>
                {
                    b.HasBaseType("Bravarel.Data.User.AnonymousIdentity");

                    // Nullable int with no lookup table.
                    b.Property<int?>("AuthenticationType")
                        .HasColumnType("int");

                    // ContactPriorityInternal and ContactTimesInternal are optional, unbounded
                    // text.
                    b.Property<string>("ContactPriorityInternal")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("ContactTimesInternal")
                        .HasColumnType("nvarchar(max)");

                    // Required link to a customer. It is nullable in the shared table and becomes
                    // a NoAction foreign key later.
                    b.Property<Guid?>("CustomerID")
                        .IsRequired()
                        .HasColumnType("uniqueidentifier");

                    // EmailAnalysisResults and TextAnalysisResults are nullable bits, so NULL,
                    // false and true are all distinct states.
                    b.Property<bool?>("EmailAnalysisResults")
                        .HasColumnType("bit");

                    // Verification codes and unvalidated contact values are all optional,
                    // unbounded text columns.
                    b.Property<string>("EmailVerificationCode")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("PhoneVerificationCode")
                        .HasColumnType("nvarchar(max)");

                    // Optional, unbounded text, separate from the Customer table's required
                    // 75-character id column.
                    b.Property<string>("StripeCustomerId")
                        .HasColumnType("nvarchar(max)");

                    b.Property<bool?>("TextAnalysisResults")
                        .HasColumnType("bit");

                    // A bool? with IsRequired. In the shared table it still accepts NULL for rows
                    // of other identity types.
                    b.Property<bool?>("TextConfirmed")
                        .IsRequired()
                        .HasColumnType("bit");

                    // Required and unbounded. As a subtype-only column, it is nullable in the
                    // shared table.
                    b.Property<string>("TextNumber")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("TextVerificationCode")
                        .HasColumnType("nvarchar(max)");

                    // Required time zone, pointing at one of the seeded Timezone GUIDs in a fresh
                    // database.
                    b.Property<Guid?>("TimezoneID")
                        .IsRequired()
                        .HasColumnType("uniqueidentifier");

                    b.Property<string>("UnvalidatedEmail")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("UnvalidatedPhoneNumber")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("UnvalidatedTextNumber")
                        .HasColumnType("nvarchar(max)");

                    // Indexes for the customer and time zone foreign keys. SQL Server stores NULL
                    // entries in them for rows of other identity types.
                    b.HasIndex("CustomerID");

                    b.HasIndex("TimezoneID");

                    b.ToTable("Identity", (string)null);

                    // 2 marks customer-facing identities. Queries for this type also return
                    // developer rows, which carry value 4.
                    b.HasDiscriminator().HasValue((short)2);
                });

            // Developer subtype of UserIdentity that adds only its own creator column.
            modelBuilder.Entity("Bravarel.Data.User.DeveloperIdentity", b =>
                {
                    // Derives from UserIdentity, so it inherits every UserIdentity column and
                    // link.
                    b.HasBaseType("Bravarel.Data.User.UserIdentity");

                    // Mapped to its own column, DeveloperIdentity_CreatedByID, separate from the
                    // analyst and sales creator columns.
                    b.Property<Guid?>("CreatedByID")
                        .IsRequired()
                        .HasColumnType("uniqueidentifier")
                        .HasColumnName("DeveloperIdentity_CreatedByID");

                    b.ToTable("Identity", (string)null);

                    // 4 marks developers.
                    b.HasDiscriminator().HasValue((short)4);
                });

            // Second pass: relationships, declared now that every entity type and foreign-key
            // column exists.
            modelBuilder.Entity("CYTARIX.Data.Analysis.TraceAnalysis", b =>
                {
                    // WithMany() takes no collection name, so AnalysisPhase has no list of
                    // analyses, and the link is navigable only from TraceAnalysis. NoAction means
                    // deleting a phase still used by an analysis fails in SQL Server.
                    b.HasOne("CYTARIX.Data.Analysis.AnalysisPhase", "AnalysisPhase")
                        .WithMany()
                        .HasForeignKey("AnalysisPhaseID")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    // Targets AnalystIdentity, but the database constraint references the Identity
                    // table's key. SQL Server therefore accepts the Id of an identity of any type,
                    // and only EF's model ties the link to analysts.
                    b.HasOne("Bravarel.Data.User.AnalystIdentity", "Analyst")
                        .WithMany()
                        .HasForeignKey("AnalystID")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    // Required NoAction link to the analysed trace file.
                    b.HasOne("CYTARIX.Data.Trace.TraceFile", "TraceFile")
                        .WithMany()
                        .HasForeignKey("TraceFileID")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    // Navigation calls bind the named reference properties to the relationships
                    // above so that EF can load them with Include. They change nothing in the
                    // schema.
                    b.Navigation("AnalysisPhase");

                    b.Navigation("Analyst");

                    b.Navigation("TraceFile");
                });

            modelBuilder.Entity("CYTARIX.Data.Analysis.TraceOwnershipChain", b =>
                {
                    // Both chain links are NoAction, so an analyst or trace file still named in a
                    // chain cannot be deleted.
                    b.HasOne("Bravarel.Data.User.AnalystIdentity", "Analyst")
                        .WithMany()
                        .HasForeignKey("AnalystID")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.HasOne("CYTARIX.Data.Trace.TraceFile", "TraceFile")
                        .WithMany()
                        .HasForeignKey("TraceFileID")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.Navigation("Analyst");

                    b.Navigation("TraceFile");
                });

            modelBuilder.Entity("CYTARIX.Data.Api.ApiKey", b =>
                {
                    // The Application link and the Environment link below are NoAction, so an
                    // application or environment still referenced by a key cannot be deleted.
                    b.HasOne("CYTARIX.Data.Environments.Application", "Application")
                        .WithMany()
                        .HasForeignKey("ApplicationID")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    // The only cascade out of Customer: deleting a customer deletes its API keys,
                    // and each key's sessions cascade in turn. Every other link into Customer is
                    // NoAction or EF's optional default. A key still used by a Profiler or
                    // TraceFile also blocks the delete. So the customer delete succeeds only when
                    // none of those rows exist.
                    b.HasOne("CYTARIX.Data.Customers.Customer", "Customer")
                        .WithMany()
                        .HasForeignKey("CustomerID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("CYTARIX.Data.Environments.Environment", "Environment")
                        .WithMany()
                        .HasForeignKey("EnvironmentID")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.Navigation("Application");

                    b.Navigation("Customer");

                    b.Navigation("Environment");
                });

            modelBuilder.Entity("CYTARIX.Data.Api.ApiSession", b =>
                {
                    // WithMany("Sessions") pairs this link with the Sessions collection on ApiKey,
                    // bound at the end. Deleting a key row deletes its sessions, while
                    // soft-deleting it through DeletedByID leaves them in place.
                    b.HasOne("CYTARIX.Data.Api.ApiKey", "ApiKey")
                        .WithMany("Sessions")
                        .HasForeignKey("ApiKeyID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("ApiKey");
                });

            modelBuilder.Entity("CYTARIX.Data.Customers.Address", b =>
                {
                    // Cascade from State: deleting a state deletes its addresses.
                    b.HasOne("CYTARIX.Data.Meta.State", "State")
                        .WithMany()
                        .HasForeignKey("StateCode")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("State");
                });

            modelBuilder.Entity("CYTARIX.Data.Customers.Customer", b =>
                {
                    // Required NoAction link to an identity of any type. An identity that owns a
                    // customer cannot be deleted.
                    b.HasOne("Bravarel.Data.User.AnonymousIdentity", "AccountOwner")
                        .WithMany()
                        .HasForeignKey("AccountOwnerUserID")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    // WithOne with the foreign key on Customer makes Customer the dependent side.
                    // The link is optional and has no OnDelete, so the database gets NO ACTION. EF
                    // sets AddressID to null only on customers it is tracking when their address
                    // is deleted.
                    b.HasOne("CYTARIX.Data.Customers.Address", "Address")
                        .WithOne()
                        .HasForeignKey("CYTARIX.Data.Customers.Customer", "AddressID");

                    b.Navigation("AccountOwner");

                    b.Navigation("Address");
                });

            modelBuilder.Entity("CYTARIX.Data.Customers.CustomerContact", b =>
                {
                    // Optional link with no OnDelete, so the database uses NO ACTION. A customer
                    // with contacts cannot be deleted until those contacts are detached.
                    b.HasOne("CYTARIX.Data.Customers.Customer", "Customer")
                        .WithMany()
                        .HasForeignKey("CustomerID");

                    // Required link to ContactHelp with cascade: removing a help choice removes
                    // every contact that chose it.
                    b.HasOne("CYTARIX.Data.Meta.ContactHelp", "Help")
                        .WithMany()
                        .HasForeignKey("HelpID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Optional status link with the same default delete behaviour as the customer
                    // link.
                    b.HasOne("CYTARIX.Data.Meta.ContactStatus", "Status")
                        .WithMany()
                        .HasForeignKey("StatusID");

                    b.Navigation("Customer");

                    b.Navigation("Help");

                    b.Navigation("Status");
                });

            modelBuilder.Entity("CYTARIX.Data.Customers.PublicEnterpriseContact", b =>
                {
                    // Optional customer link, so an enterprise contact can exist without a
                    // customer.
                    b.HasOne("CYTARIX.Data.Customers.Customer", "Customer")
                        .WithMany()
                        .HasForeignKey("CustomerID");

                    // Deleting a developer-count range deletes the enterprise contacts that chose
                    // it. The EnterpriseHelp link below cascades the same way.
                    b.HasOne("CYTARIX.Data.Meta.DeveloperCount", "DeveloperCount")
                        .WithMany()
                        .HasForeignKey("DeveloperCountID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("CYTARIX.Data.Customers.EnterpriseHelp", "Help")
                        .WithMany()
                        .HasForeignKey("HelpID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Optional status link, shared in meaning with CustomerContact.StatusID.
                    b.HasOne("CYTARIX.Data.Meta.ContactStatus", "Status")
                        .WithMany()
                        .HasForeignKey("StatusID");

                    b.Navigation("Customer");

                    b.Navigation("DeveloperCount");

                    b.Navigation("Help");

                    b.Navigation("Status");
                });

            modelBuilder.Entity("CYTARIX.Data.Customers.UserKnowledgeMilestone", b =>
                {
                    // Cascade: deleting a milestone deletes every user progress row recorded
                    // against it.
                    b.HasOne("CYTARIX.Data.Meta.KnowledgeMilestone", "KnowledgeMilestone")
                        .WithMany()
                        .HasForeignKey("KnowledgeMilestoneID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("KnowledgeMilestone");
                });

            modelBuilder.Entity("CYTARIX.Data.Environments.Application", b =>
                {
                    // Application, Environment and Machine each require a customer through
                    // NoAction links, so a customer that still has any of them cannot be deleted.
                    b.HasOne("CYTARIX.Data.Customers.Customer", "Customer")
                        .WithMany()
                        .HasForeignKey("CustomerID")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.Navigation("Customer");
                });

            modelBuilder.Entity("CYTARIX.Data.Environments.Environment", b =>
                {
                    b.HasOne("CYTARIX.Data.Customers.Customer", "Customer")
                        .WithMany()
                        .HasForeignKey("CustomerID")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.Navigation("Customer");
                });

            modelBuilder.Entity("CYTARIX.Data.Environments.Machine", b =>
                {
                    b.HasOne("CYTARIX.Data.Customers.Customer", "Customer")
                        .WithMany()
                        .HasForeignKey("CustomerID")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.Navigation("Customer");
                });

            modelBuilder.Entity("CYTARIX.Data.Incidents.ProblemDescription", b =>
                {
                    // All four links are required and NoAction, so a customer, urgency,
                    // reproducibility choice or identity still named in a problem description
                    // cannot be deleted.
                    b.HasOne("CYTARIX.Data.Customers.Customer", "Customer")
                        .WithMany()
                        .HasForeignKey("CustomerID")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.HasOne("CYTARIX.Data.Trace.Urgency", "DefaultUrgency")
                        .WithMany()
                        .HasForeignKey("DefaultUrgencyID")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.HasOne("CYTARIX.Data.Meta.Reproducibility", "Reproducibility")
                        .WithMany()
                        .HasForeignKey("ReproducibilityID")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    // Targets the base identity type, so an identity of any type may file a
                    // problem description.
                    b.HasOne("Bravarel.Data.User.AnonymousIdentity", "User")
                        .WithMany()
                        .HasForeignKey("UserID")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.Navigation("Customer");

                    b.Navigation("DefaultUrgency");

                    b.Navigation("Reproducibility");

                    b.Navigation("User");
                });

            modelBuilder.Entity("CYTARIX.Data.Issues.Issue", b =>
                {
                    // An issue holds NoAction links to both its analysis and its trace file.
                    // Deleting either fails while issues still reference it.
                    b.HasOne("CYTARIX.Data.Analysis.TraceAnalysis", "TraceAnalysis")
                        .WithMany()
                        .HasForeignKey("TraceAnalysisID")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.HasOne("CYTARIX.Data.Trace.TraceFile", "TraceFile")
                        .WithMany()
                        .HasForeignKey("TraceFileID")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.Navigation("TraceAnalysis");

                    b.Navigation("TraceFile");
                });

            modelBuilder.Entity("CYTARIX.Data.Issues.PullRequest", b =>
                {
                    // Required NoAction link from the pull request to its trace file.
                    b.HasOne("CYTARIX.Data.Trace.TraceFile", "TraceFile")
                        .WithMany()
                        .HasForeignKey("TraceFileID")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.Navigation("TraceFile");
                });

            modelBuilder.Entity("CYTARIX.Data.Profiler.Profiler", b =>
                {
                    // The ApiKey and Customer links are NoAction, while the three configuration
                    // links cascade. Deleting a CPU, memory or default configuration deletes the
                    // profilers using it, and that delete fails if a trace file still references
                    // one of those profilers.
                    b.HasOne("CYTARIX.Data.Api.ApiKey", "ApiKey")
                        .WithMany()
                        .HasForeignKey("ApiKeyID")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.HasOne("CYTARIX.Data.Profiler.ProfilerCPUConfiguration", "CPUConfiguration")
                        .WithMany()
                        .HasForeignKey("CPUConfigurationID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("CYTARIX.Data.Customers.Customer", "Customer")
                        .WithMany()
                        .HasForeignKey("CustomerID")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.HasOne("CYTARIX.Data.Profiler.ProfilerDefaultConfiguration", "DefaultConfiguration")
                        .WithMany()
                        .HasForeignKey("DefaultConfigurationID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("CYTARIX.Data.Profiler.ProfilerMemoryConfiguration", "MemoryConfiguration")
                        .WithMany()
                        .HasForeignKey("MemoryConfigurationID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("ApiKey");

                    b.Navigation("CPUConfiguration");

                    b.Navigation("Customer");

                    b.Navigation("DefaultConfiguration");

                    b.Navigation("MemoryConfiguration");
                });

            modelBuilder.Entity("CYTARIX.Data.Trace.BlobContainer", b =>
                {
                    // Required NoAction link, so a customer with containers cannot be deleted.
                    b.HasOne("CYTARIX.Data.Customers.Customer", "Customer")
                        .WithMany()
                        .HasForeignKey("CustomerID")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.Navigation("Customer");
                });

            modelBuilder.Entity("CYTARIX.Data.Trace.TraceEscalation", b =>
                {
                    // Uses the TraceID column as the foreign key to TraceFile. It is NoAction, so
                    // a trace file with escalations cannot be deleted.
                    b.HasOne("CYTARIX.Data.Trace.TraceFile", "TraceFile")
                        .WithMany()
                        .HasForeignKey("TraceID")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    // Required NoAction link to the escalation's urgency.
                    b.HasOne("CYTARIX.Data.Trace.Urgency", "Urgency")
                        .WithMany()
                        .HasForeignKey("UrgencyID")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.Navigation("TraceFile");

                    b.Navigation("Urgency");
                });

            modelBuilder.Entity("CYTARIX.Data.Trace.TraceFile", b =>
                {
                    // Seven links out of TraceFile, all NoAction. Five are required, while Machine
                    // and Owner are optional and may stay NULL.
                    b.HasOne("CYTARIX.Data.Api.ApiKey", "ApiKey")
                        .WithMany()
                        .HasForeignKey("ApiKeyID")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.HasOne("CYTARIX.Data.Trace.BlobContainer", "BlobContainer")
                        .WithMany()
                        .HasForeignKey("BlobContainerID")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.HasOne("CYTARIX.Data.Customers.Customer", "Customer")
                        .WithMany()
                        .HasForeignKey("CustomerID")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.HasOne("CYTARIX.Data.Trace.Urgency", "DefaultUrgency")
                        .WithMany()
                        .HasForeignKey("DefaultUrgencyID")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    // Optional, and NO ACTION on the database side, so SQL Server rejects deleting
                    // a machine that a stored trace file still references.
                    b.HasOne("CYTARIX.Data.Environments.Machine", "Machine")
                        .WithMany()
                        .HasForeignKey("MachineID")
                        .OnDelete(DeleteBehavior.NoAction);

                    // Optional owner, which may be an identity of any type.
                    b.HasOne("Bravarel.Data.User.AnonymousIdentity", "Owner")
                        .WithMany()
                        .HasForeignKey("OwnerID")
                        .OnDelete(DeleteBehavior.NoAction);

                    // Required NoAction link to the profiler that produced the file.
                    b.HasOne("CYTARIX.Data.Profiler.Profiler", "Profiler")
                        .WithMany()
                        .HasForeignKey("ProfilerID")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.Navigation("ApiKey");

                    b.Navigation("BlobContainer");

                    b.Navigation("Customer");

                    b.Navigation("DefaultUrgency");

                    b.Navigation("Machine");

                    b.Navigation("Owner");

                    b.Navigation("Profiler");
                });

            modelBuilder.Entity("Bravarel.Data.User.ApplicationRoleClaim", b =>
                {
                    // Role claims are deleted along with their role.
                    b.HasOne("Bravarel.Data.User.ApplicationRole", "Role")
                        .WithMany()
                        .HasForeignKey("RoleId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Role");
                });

            modelBuilder.Entity("Bravarel.Data.User.ApplicationUserClaim", b =>
                {
                    // WithMany("Claims") names the collection on the identity. NoAction means an
                    // identity with claims cannot be deleted until its claims are removed.
                    b.HasOne("Bravarel.Data.User.AnonymousIdentity", "User")
                        .WithMany("Claims")
                        .HasForeignKey("UserId")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.Navigation("User");
                });

            modelBuilder.Entity("Bravarel.Data.User.ApplicationUserLogin", b =>
                {
                    // Same pattern for logins, through the Logins collection.
                    b.HasOne("Bravarel.Data.User.AnonymousIdentity", "User")
                        .WithMany("Logins")
                        .HasForeignKey("UserId")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.Navigation("User");
                });

            modelBuilder.Entity("Bravarel.Data.User.ApplicationUserToken", b =>
                {
                    // Same pattern for tokens, through the Tokens collection.
                    b.HasOne("Bravarel.Data.User.AnonymousIdentity", "User")
                        .WithMany("Tokens")
                        .HasForeignKey("UserId")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.Navigation("User");
                });

            modelBuilder.Entity("Bravarel.Data.User.UserRole", b =>
                {
                    // Deleting a role cascades to its UserRole rows, while deleting an identity
                    // that holds roles fails, because the user side below is NoAction.
                    b.HasOne("Bravarel.Data.User.ApplicationRole", "Role")
                        .WithMany()
                        .HasForeignKey("RoleId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("Bravarel.Data.User.AnonymousIdentity", "User")
                        .WithMany("UserRoles")
                        .HasForeignKey("UserId")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.Navigation("Role");

                    b.Navigation("User");
                });

            modelBuilder.Entity("Bravarel.Data.User.AnalystIdentity", b =>
                {
                    // Required NoAction link to the analyst level. The column is nullable in the
                    // shared table, so only analyst rows carry a value.
                    b.HasOne("CYTARIX.Data.Analysis.AnalystLevel", "AnalystLevel")
                        .WithMany()
                        .HasForeignKey("AnalystLevelID")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.Navigation("AnalystLevel");
                });

            modelBuilder.Entity("Bravarel.Data.User.SalesIdentity", b =>
                {
                    // Self-reference: a sales identity's manager is another sales identity. The
                    // database does not enforce the required flag, since the column is nullable in
                    // the shared table, and the constraint checks only that the Id exists in
                    // Identity.
                    b.HasOne("Bravarel.Data.User.SalesIdentity", "Manager")
                        .WithMany()
                        .HasForeignKey("ManagerID")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.Navigation("Manager");
                });

            modelBuilder.Entity("Bravarel.Data.User.UserIdentity", b =>
                {
                    // Customer link for customer-facing identities, NoAction like the time zone
                    // link below.
                    b.HasOne("CYTARIX.Data.Customers.Customer", "Customer")
                        .WithMany()
                        .HasForeignKey("CustomerID")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.HasOne("CYTARIX.Data.Meta.Timezone", "Timezone")
                        .WithMany()
                        .HasForeignKey("TimezoneID")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.Navigation("Customer");

                    b.Navigation("Timezone");
                });

            // Third pass: binds the Sessions collection on ApiKey to the relationship declared
            // from ApiSession.
            modelBuilder.Entity("CYTARIX.Data.Api.ApiKey", b =>
                {
                    b.Navigation("Sessions");
                });

            // Binds the Claims, Logins, Tokens and UserRoles collections on the base identity, so
            // every subtype inherits them.
            modelBuilder.Entity("Bravarel.Data.User.AnonymousIdentity", b =>
                {
                    b.Navigation("Claims");

                    b.Navigation("Logins");

                    b.Navigation("Tokens");

                    b.Navigation("UserRoles");
                });
#pragma warning restore 612, 618
        }
    }
}
