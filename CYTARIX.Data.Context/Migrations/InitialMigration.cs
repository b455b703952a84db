/*
 * Creates, seeds and removes the SQL Server schema that EF Core maps for CytarixContext, with Up
 * building it and Down taking it apart in the opposite direction. Up creates the tables in an
 * order where each inline foreign key points at a table that already exists. It then seeds the
 * lookup tables and one Identity row, builds the indexes, and last adds the foreign keys whose
 * principal tables were created after their dependents. Down drops two foreign keys that would
 * block its order, then drops all 40 tables with dependents before principals.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using CYTARIX.Data.Context;

#nullable disable

namespace CYTARIX.Data.Context.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(CytarixContext))]
    [Migration("20240813175441_InitialMigration")]
    public partial class InitialMigration : Migration
    {
        /// <summary>
        /// Empty parameterless constructor; the migration keeps no state, so Up and Down depend
        /// only on the MigrationBuilder passed to them. The DbContext and Migration attributes on
        /// the class tie it to CytarixContext and give it its migration identifier.
        /// </summary>
        public InitialMigration()
        {
        }

        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Lookup of analyst ranks. ID is a smallint identity with seed 1 and step 1, so it can
            // hold at most 32,767 values. The seed further down inserts IDs 1 to 7 explicitly,
            // which EF Core's SQL Server provider does by switching IDENTITY_INSERT on around the
            // insert. After that insert the next generated ID would be 8. Sequence gets a unique
            // index later, so two levels cannot share a position even if one is never used.
            migrationBuilder.CreateTable(
                name: "AnalystLevel",
                columns: table => new
                {
                    ID = table.Column<short>(type: "smallint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Level = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: false),
                    Sequence = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AnalystLevel", x => x.ID);
                });

            // ID defaults to NEWSEQUENTIALID(), so an insert that omits it gets a GUID higher than
            // the earlier ones that function produced on that server since it started. This keeps
            // new rows near the end of the primary key index. CreatedDate defaults to
            // GETUTCDATE(), so an omitted timestamp is stored in UTC, not server local time. Name,
            // Sequence and Tracked have no defaults and must be supplied on every insert.
            migrationBuilder.CreateTable(
                name: "AnalystPhase",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "uniqueidentifier", nullable: false, defaultValueSql: "NEWSEQUENTIALID()"),
                    CreatedByID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false, defaultValueSql: "GETUTCDATE()"),
                    DeletedByID = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DeletedDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    Name = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: false),
                    Sequence = table.Column<int>(type: "int", nullable: false),
                    Tracked = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    // Sequence in this table is unique only among rows whose DeletedByID is null,
                    // through the filtered index created below. AnalystLevel's Sequence, by
                    // contrast, is unique across all rows. TraceAnalysis.AnalysisPhaseID points
                    // here without cascade, so a phase in use by any analysis cannot be deleted.
                    table.PrimaryKey("PK_AnalystPhase", x => x.ID);
                });

            // Role table. Id has no database default, unlike the GUID keys that use
            // NEWSEQUENTIALID(), so every insert must carry an Id chosen by the application.
            // ConcurrencyStamp, Name and NormalizedName are all required, so a role cannot be
            // saved without a concurrency stamp. ApplicationRoleClaim and UserRole both cascade
            // from this table, so deleting a role removes its claims and its user assignments with
            // it.
            migrationBuilder.CreateTable(
                name: "ApplicationRole",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ConcurrencyStamp = table.Column<string>(type: "nvarchar(75)", maxLength: 75, nullable: false),
                    Name = table.Column<string>(type: "nvarchar(250)", maxLength: 250, nullable: false),
                    NormalizedName = table.Column<string>(type: "nvarchar(250)", maxLength: 250, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ApplicationRole", x => x.Id);
                });

            // Lookup of contact reasons with a smallint identity key, seeded below with IDs 1 to
            // 4. CustomerContact.HelpID refers to it with cascade delete, so removing a
            // ContactHelp row also removes every CustomerContact row that chose it.
            migrationBuilder.CreateTable(
                name: "ContactHelp",
                columns: table => new
                {
                    ID = table.Column<short>(type: "smallint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Help = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ContactHelp", x => x.ID);
                });

            // Status lookup shared by CustomerContact and EnterpriseContact, seeded with IDs 1 to
            // 7. Both references are nullable and use no-action deletes. A contact may therefore
            // have no status, while a status still used by any contact cannot be deleted.
            migrationBuilder.CreateTable(
                name: "ContactStatus",
                columns: table => new
                {
                    ID = table.Column<short>(type: "smallint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Status = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ContactStatus", x => x.ID);
                });

            // Team-size bands. DevelopersLessThan is nullable because the last seeded band has no
            // upper limit. For the bounded bands it is seeded one above the label's inclusive
            // maximum, so a count n falls in a band when it is below that band's value and not
            // below the previous band's value.
            migrationBuilder.CreateTable(
                name: "DeveloperCount",
                columns: table => new
                {
                    ID = table.Column<short>(type: "smallint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    DeveloperCounts = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                    DevelopersLessThan = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DeveloperCount", x => x.ID);
                });

            // Same shape as ContactHelp but a separate table with its own identity sequence,
            // seeded with IDs 1 to 5. EnterpriseContact.HelpID cascades from it, so deleting a
            // reason deletes the enterprise contacts that chose it.
            migrationBuilder.CreateTable(
                name: "EnterpriseHelp",
                columns: table => new
                {
                    ID = table.Column<short>(type: "smallint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Help = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_EnterpriseHelp", x => x.ID);
                });

            // Milestones with a Minimum/Maximum range and an ordering Sequence. Knowledge and
            // Message are nvarchar(max), which SQL Server cannot use as index key columns, so the
            // Sequence index below can carry them only as included columns. UserKnowledgeMilestone
            // rows depend on these rows with cascade delete.
            migrationBuilder.CreateTable(
                name: "KnowledgeMilestone",
                columns: table => new
                {
                    ID = table.Column<short>(type: "smallint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Knowledge = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Maximum = table.Column<int>(type: "int", nullable: false),
                    Message = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Minimum = table.Column<int>(type: "int", nullable: false),
                    Sequence = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_KnowledgeMilestone", x => x.ID);
                });

            // CPU trigger setting made of an integer CPUThreshold and an Enabled flag. The
            // database applies no range check, so any int value is accepted.
            // Profiler.CPUConfigurationID cascades from here, so deleting a configuration row
            // tries to delete every profiler that uses it.
            migrationBuilder.CreateTable(
                name: "ProfilerCPUConfiguration",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "uniqueidentifier", nullable: false, defaultValueSql: "NEWSEQUENTIALID()"),
                    CPUThreshold = table.Column<int>(type: "int", nullable: false),
                    CreatedByID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false, defaultValueSql: "GETUTCDATE()"),
                    DeletedByID = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DeletedDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    Enabled = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProfilerCPUConfiguration", x => x.ID);
                });

            // Holds only the audit columns and Enabled. It is one of three configurations that a
            // Profiler must reference. All three references are non-null, so a profiler needs one
            // existing row in each of the three configuration tables before it can be inserted.
            migrationBuilder.CreateTable(
                name: "ProfilerDefaultConfiguration",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "uniqueidentifier", nullable: false, defaultValueSql: "NEWSEQUENTIALID()"),
                    CreatedByID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false, defaultValueSql: "GETUTCDATE()"),
                    DeletedByID = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DeletedDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    Enabled = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProfilerDefaultConfiguration", x => x.ID);
                });

            // Memory counterpart of ProfilerCPUConfiguration, with MemoryThreshold in place of
            // CPUThreshold. Its delete cascades to Profiler in the same way. That cascade fails as
            // a whole if a TraceFile still references one of the affected profilers, because
            // TraceFile.ProfilerID has no cascade.
            migrationBuilder.CreateTable(
                name: "ProfilerMemoryConfiguration",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "uniqueidentifier", nullable: false, defaultValueSql: "NEWSEQUENTIALID()"),
                    CreatedByID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false, defaultValueSql: "GETUTCDATE()"),
                    DeletedByID = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DeletedDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    Enabled = table.Column<bool>(type: "bit", nullable: false),
                    MemoryThreshold = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProfilerMemoryConfiguration", x => x.ID);
                });

            // Lookup seeded with four answers, IDs 1 to 4. ProblemDescription.ReproducibilityID is
            // required and uses a no-action delete, so a row cannot be removed while any problem
            // description points at it.
            migrationBuilder.CreateTable(
                name: "Reproducibility",
                columns: table => new
                {
                    ID = table.Column<short>(type: "smallint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Name = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Reproducibility", x => x.ID);
                });

            // Keyed by a code string instead of an identity, so the ID is the code itself, limited
            // to 3 characters; the seed uses two-letter codes. Address.StateCode must match one of
            // these IDs, and deleting a State cascades to its addresses.
            migrationBuilder.CreateTable(
                name: "State",
                columns: table => new
                {
                    ID = table.Column<string>(type: "nvarchar(3)", maxLength: 3, nullable: false),
                    Name = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: false),
                    Standard = table.Column<string>(type: "nvarchar(15)", maxLength: 15, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_State", x => x.ID);
                });

            // Reference table of time zones whose IDs come from the seed as fixed GUIDs. The
            // NEWSEQUENTIALID() default applies only to rows inserted without an ID. Abbreviation
            // is limited to 5 characters and is not unique: the seed has several rows with the
            // same abbreviation, such as IST for India, Ireland and Israel. A zone must therefore
            // be picked by ID, not by Abbreviation. Offset is free text, not a number.
            migrationBuilder.CreateTable(
                name: "Timezone",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "uniqueidentifier", nullable: false, defaultValueSql: "NEWSEQUENTIALID()"),
                    Abbreviation = table.Column<string>(type: "nvarchar(5)", maxLength: 5, nullable: false),
                    Location = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                    Name = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: false),
                    Offset = table.Column<string>(type: "nvarchar(20)", maxLength: 20, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Timezone", x => x.ID);
                });

            // EscalationCost is decimal(10,2), so values up to 99,999,999.99 are kept with two
            // decimal places. In the seed, a lower Priority number goes with fewer SLAHours and a
            // higher cost: ID 6 has Priority 0, 6 hours and cost 1500, while ID 1 has Priority 5,
            // 96 hours and cost 50. ProblemDescription, TraceFile and TraceEscalation all
            // reference this table with no-action deletes.
            migrationBuilder.CreateTable(
                name: "Urgency",
                columns: table => new
                {
                    ID = table.Column<short>(type: "smallint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    EscalationCost = table.Column<decimal>(type: "decimal(10,2)", precision: 10, scale: 2, nullable: false),
                    Priority = table.Column<int>(type: "int", nullable: false),
                    SLAHours = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Urgency", x => x.ID);
                });

            // Claims attached to a role. ClaimType, ClaimValue and CreatedByID are required.
            // UpdatedByID and UpdatedDate stay null until an update fills them. Id has no database
            // default, so the caller supplies it.
            migrationBuilder.CreateTable(
                name: "ApplicationRoleClaim",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    RoleId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ClaimType = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    ClaimValue = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    CreatedByID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false, defaultValueSql: "GETUTCDATE()"),
                    UpdatedByID = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedDate = table.Column<DateTime>(type: "datetime2", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ApplicationRoleClaim", x => x.Id);
                    // Cascade from ApplicationRole: deleting a role removes its claims in the same
                    // statement, and because nothing references this table, claims never block a
                    // role deletion.
                    table.ForeignKey(
                        name: "FK_ApplicationRoleClaim_ApplicationRole_RoleId",
                        column: x => x.RoleId,
                        principalTable: "ApplicationRole",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Per-user progress against a milestone. UserID is a plain GUID with no foreign key,
            // so the database does not check it against Identity. KnowledgeMilestoneID is checked
            // and cascades, so deleting a milestone erases all progress rows for it. Completed is
            // a required int with no default.
            migrationBuilder.CreateTable(
                name: "UserKnowledgeMilestone",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "uniqueidentifier", nullable: false, defaultValueSql: "NEWSEQUENTIALID()"),
                    KnowledgeMilestoneID = table.Column<short>(type: "smallint", nullable: false),
                    Completed = table.Column<int>(type: "int", nullable: false),
                    CreatedByID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false, defaultValueSql: "GETUTCDATE()"),
                    UserID = table.Column<Guid>(type: "uniqueidentifier", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_UserKnowledgeMilestone", x => x.ID);
                    table.ForeignKey(
                        name: "FK_UserKnowledgeMilestone_KnowledgeMilestone_KnowledgeMilestoneID",
                        column: x => x.KnowledgeMilestoneID,
                        principalTable: "KnowledgeMilestone",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            // Postal address that a Customer reaches through Customer.AddressID. StateCode is
            // required and must exist in State. Country is a separate 3-character column with no
            // foreign key. Line2 is the only optional address line, and creation, update and
            // deletion each have their own audit columns.
            migrationBuilder.CreateTable(
                name: "Address",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "uniqueidentifier", nullable: false, defaultValueSql: "NEWSEQUENTIALID()"),
                    StateCode = table.Column<string>(type: "nvarchar(3)", maxLength: 3, nullable: false),
                    City = table.Column<string>(type: "nvarchar(40)", maxLength: 40, nullable: false),
                    Country = table.Column<string>(type: "nvarchar(3)", maxLength: 3, nullable: false),
                    CreatedByID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false, defaultValueSql: "GETUTCDATE()"),
                    DeletedByID = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DeletedDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    Line1 = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: false),
                    Line2 = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: true),
                    PostalCode = table.Column<string>(type: "nvarchar(10)", maxLength: 10, nullable: false),
                    UpdatedByID = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedDate = table.Column<DateTime>(type: "datetime2", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Address", x => x.ID);
                    // Cascade from State: deleting a State deletes its addresses.
                    // Customer.AddressID references Address with no action, though, so the delete
                    // is rejected as soon as one of those addresses belongs to a customer. Down
                    // removes this key first so that State can be dropped before Address.
                    table.ForeignKey(
                        name: "FK_Address_State_StateCode",
                        column: x => x.StateCode,
                        principalTable: "State",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            // API keys are created here without any foreign keys. ApplicationID, EnvironmentID and
            // CustomerID get theirs through AddForeignKey at the end of Up, after Application,
            // Environment and Customer exist. Secret defaults to NEWID(), which SQL Server
            // converts to its 36-character text form, well inside the 70-character column.
            migrationBuilder.CreateTable(
                name: "ApiKey",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "uniqueidentifier", nullable: false, defaultValueSql: "NEWSEQUENTIALID()"),
                    ApplicationID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CustomerID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    EnvironmentID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CreatedByID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false, defaultValueSql: "GETUTCDATE()"),
                    DeletedByID = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DeletedDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    Secret = table.Column<string>(type: "nvarchar(70)", maxLength: 70, nullable: false, defaultValueSql: "NEWID()")
                },
                constraints: table =>
                {
                    // The primary key is ID alone. The composite index created later over
                    // ApplicationID, EnvironmentID, CustomerID and Secret is not unique, so the
                    // database does not stop two live keys from sharing those four values.
                    table.PrimaryKey("PK_ApiKey", x => x.ID);
                });

            // Sessions under an ApiKey, each with a required Secret and Iterations and an optional
            // varbinary(max) Salt. The table has DeletedDate but no DeletedByID, so its filtered
            // index tests DeletedDate instead. Deleting an ApiKey cascades here and removes its
            // sessions.
            migrationBuilder.CreateTable(
                name: "ApiSession",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "uniqueidentifier", nullable: false, defaultValueSql: "NEWSEQUENTIALID()"),
                    ApiKeyID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DeletedDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    Iterations = table.Column<int>(type: "int", nullable: false),
                    Salt = table.Column<byte[]>(type: "varbinary(max)", nullable: true),
                    Secret = table.Column<string>(type: "nvarchar(max)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ApiSession", x => x.ID);
                    table.ForeignKey(
                        name: "FK_ApiSession_ApiKey_ApiKeyID",
                        column: x => x.ApiKeyID,
                        principalTable: "ApiKey",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            // Created before Customer, so its CustomerID foreign key is added at the end of Up.
            // Executable is required nvarchar(max). Name is limited to 100 characters and is
            // copied into the filtered CustomerID index as an included column.
            migrationBuilder.CreateTable(
                name: "Application",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "uniqueidentifier", nullable: false, defaultValueSql: "NEWSEQUENTIALID()"),
                    CustomerID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CreatedByID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false, defaultValueSql: "GETUTCDATE()"),
                    DeletedByID = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DeletedDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    Executable = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Application", x => x.ID);
                });

            // User claims. UserId is checked against Identity only after AddForeignKey near the
            // end of Up, because Identity is created later in this method. CreatedByID is nullable
            // here, unlike in ApplicationRoleClaim, so a user claim can be stored without a
            // creator.
            migrationBuilder.CreateTable(
                name: "ApplicationUserClaim",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    UserId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ClaimType = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    ClaimValue = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    CreatedByID = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false, defaultValueSql: "GETUTCDATE()"),
                    UpdatedByID = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedDate = table.Column<DateTime>(type: "datetime2", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ApplicationUserClaim", x => x.Id);
                });

            // External login records keyed by their own Id rather than by provider and key.
            // LoginProvider and ProviderKey are required nvarchar(max), and ProviderDisplayName is
            // optional. UserId gets an index and a deferred foreign key to Identity.
            migrationBuilder.CreateTable(
                name: "ApplicationUserLogin",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    UserId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false, defaultValueSql: "GETUTCDATE()"),
                    LoginProvider = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    ProviderDisplayName = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    ProviderKey = table.Column<string>(type: "nvarchar(max)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ApplicationUserLogin", x => x.Id);
                });

            // LoginProvider, Name and Value are each limited to 100 characters, so SQL Server
            // rejects a longer token on insert instead of storing it. Like the claim and login
            // tables, this table gets its UserId foreign key only after Identity has been created.
            migrationBuilder.CreateTable(
                name: "ApplicationUserToken",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    UserId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false, defaultValueSql: "GETUTCDATE()"),
                    LoginProvider = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: false),
                    Name = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: false),
                    Value = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ApplicationUserToken", x => x.Id);
                });

            // Storage container record per customer. ContainerWeek is a required datetime2 with no
            // default, and BlobConnectionString is required nvarchar(max).
            // TraceFile.BlobContainerID is required and non-cascading, so a container cannot be
            // deleted while trace files point at it.
            migrationBuilder.CreateTable(
                name: "BlobContainer",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "uniqueidentifier", nullable: false, defaultValueSql: "NEWSEQUENTIALID()"),
                    CustomerID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    BlobConnectionString = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    ContainerWeek = table.Column<DateTime>(type: "datetime2", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_BlobContainer", x => x.ID);
                });

            // Customer and Identity point at each other: Customer.AccountOwnerUserID is required
            // and Identity.CustomerID is optional. A new customer therefore needs its owner
            // Identity row first, inserted with CustomerID null, then the Customer row, then an
            // update that sets the Identity's CustomerID. Both keys use no-action deletes.
            // StripeId is required, and all Stripe-related columns are capped at 75 characters.
            migrationBuilder.CreateTable(
                name: "Customer",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "uniqueidentifier", nullable: false, defaultValueSql: "NEWSEQUENTIALID()"),
                    AccountOwnerUserID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    AddressID = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    BillingAnchorDay = table.Column<short>(type: "smallint", nullable: true),
                    CouponCode = table.Column<string>(type: "nvarchar(40)", maxLength: 40, nullable: true),
                    CreatedByID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false, defaultValueSql: "GETUTCDATE()"),
                    Currency = table.Column<string>(type: "nvarchar(5)", maxLength: 5, nullable: false),
                    DeletedByID = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DeletedDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    EmailAddress = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: true),
                    IpAddress = table.Column<string>(type: "nvarchar(64)", maxLength: 64, nullable: false),
                    Name = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: false),
                    OrderEmailSent = table.Column<bool>(type: "bit", nullable: true),
                    PhoneNumber = table.Column<string>(type: "nvarchar(20)", maxLength: 20, nullable: true),
                    StripeCheckoutSessionId = table.Column<string>(type: "nvarchar(75)", maxLength: 75, nullable: true),
                    StripeId = table.Column<string>(type: "nvarchar(75)", maxLength: 75, nullable: false),
                    StripeInitialPaymentIntentId = table.Column<string>(type: "nvarchar(75)", maxLength: 75, nullable: true),
                    StripeSubscriptionId = table.Column<string>(type: "nvarchar(75)", maxLength: 75, nullable: true),
                    TextNumber = table.Column<string>(type: "nvarchar(20)", maxLength: 20, nullable: true),
                    UpdatedByID = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedDate = table.Column<DateTime>(type: "datetime2", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Customer", x => x.ID);
                    // No action toward Address: an address referenced by a customer cannot be
                    // deleted. Together with the unique filtered index on AddressID, which skips
                    // nulls, any number of customers may have no address, but no two may share
                    // one.
                    table.ForeignKey(
                        name: "FK_Customer_Address_AddressID",
                        column: x => x.AddressID,
                        principalTable: "Address",
                        principalColumn: "ID");
                });

            // Contact requests. CustomerID and StatusID are optional, while HelpID is required.
            // PreferredContact is a required int with no lookup table behind it. Phone and Summary
            // are optional nvarchar(max), and PhoneNumber is required with a 20-character limit.
            migrationBuilder.CreateTable(
                name: "CustomerContact",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "uniqueidentifier", nullable: false, defaultValueSql: "NEWSEQUENTIALID()"),
                    CustomerID = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    HelpID = table.Column<short>(type: "smallint", nullable: false),
                    StatusID = table.Column<short>(type: "smallint", nullable: true),
                    Company = table.Column<string>(type: "nvarchar(125)", maxLength: 125, nullable: false),
                    CreatedByID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false, defaultValueSql: "GETUTCDATE()"),
                    DeletedByID = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DeletedDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    EmailAddress = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: false),
                    JobTitle = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: false),
                    Name = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: false),
                    Phone = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    PhoneNumber = table.Column<string>(type: "nvarchar(20)", maxLength: 20, nullable: false),
                    PreferredContact = table.Column<int>(type: "int", nullable: false),
                    Summary = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    UpdatedByID = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedDate = table.Column<DateTime>(type: "datetime2", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CustomerContact", x => x.ID);
                    table.ForeignKey(
                        name: "FK_CustomerContact_ContactHelp_HelpID",
                        column: x => x.HelpID,
                        principalTable: "ContactHelp",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    // No action toward ContactStatus: a status used by any customer contact cannot
                    // be deleted, while contacts with StatusID null are unaffected.
                    table.ForeignKey(
                        name: "FK_CustomerContact_ContactStatus_StatusID",
                        column: x => x.StatusID,
                        principalTable: "ContactStatus",
                        principalColumn: "ID");
                    // No action toward Customer: contacts linked to a customer must be deleted, or
                    // have CustomerID set to null, before that customer can be deleted.
                    table.ForeignKey(
                        name: "FK_CustomerContact_Customer_CustomerID",
                        column: x => x.CustomerID,
                        principalTable: "Customer",
                        principalColumn: "ID");
                });

            // Enterprise inquiries. Unlike CustomerContact, this table has no audit columns, and
            // its Summary is required with a 1024-character limit. DeveloperCountID and HelpID are
            // required and both cascade, so removing a team-size band or a help reason removes the
            // enterprise contacts that chose it. The status and customer links stay optional and
            // non-cascading.
            migrationBuilder.CreateTable(
                name: "EnterpriseContact",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "uniqueidentifier", nullable: false, defaultValueSql: "NEWSEQUENTIALID()"),
                    CustomerID = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DeveloperCountID = table.Column<short>(type: "smallint", nullable: false),
                    HelpID = table.Column<short>(type: "smallint", nullable: false),
                    StatusID = table.Column<short>(type: "smallint", nullable: true),
                    Company = table.Column<string>(type: "nvarchar(125)", maxLength: 125, nullable: false),
                    EmailAddress = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: false),
                    JobTitle = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: true),
                    Name = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: false),
                    Phone = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    PhoneNumber = table.Column<string>(type: "nvarchar(20)", maxLength: 20, nullable: false),
                    PreferredContact = table.Column<int>(type: "int", nullable: false),
                    Summary = table.Column<string>(type: "nvarchar(1024)", maxLength: 1024, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_EnterpriseContact", x => x.ID);
                    table.ForeignKey(
                        name: "FK_EnterpriseContact_ContactStatus_StatusID",
                        column: x => x.StatusID,
                        principalTable: "ContactStatus",
                        principalColumn: "ID");
                    table.ForeignKey(
                        name: "FK_EnterpriseContact_Customer_CustomerID",
                        column: x => x.CustomerID,
                        principalTable: "Customer",
                        principalColumn: "ID");
                    // Cascade from DeveloperCount. Since DeveloperCountID is required, every
                    // enterprise contact belongs to exactly one band, and deleting the band
                    // deletes those contacts.
                    table.ForeignKey(
                        name: "FK_EnterpriseContact_DeveloperCount_DeveloperCountID",
                        column: x => x.DeveloperCountID,
                        principalTable: "DeveloperCount",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_EnterpriseContact_EnterpriseHelp_HelpID",
                        column: x => x.HelpID,
                        principalTable: "EnterpriseHelp",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            // Named environment per customer, with a name of up to 250 characters. CustomerID is
            // required, and deleting the customer is blocked while environments exist.
            // ApiKey.EnvironmentID is linked to this table at the end of Up.
            migrationBuilder.CreateTable(
                name: "Environment",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "uniqueidentifier", nullable: false, defaultValueSql: "NEWSEQUENTIALID()"),
                    CustomerID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CreatedByID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false, defaultValueSql: "GETUTCDATE()"),
                    DeletedByID = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DeletedDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    Name = table.Column<string>(type: "nvarchar(250)", maxLength: 250, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Environment", x => x.ID);
                    // No action toward Customer. This is one of many no-action links into
                    // Customer, so a customer can be deleted only after every environment,
                    // application, machine, profiler, trace file, problem description and identity
                    // tied to it has been removed or unlinked.
                    table.ForeignKey(
                        name: "FK_Environment_Customer_CustomerID",
                        column: x => x.CustomerID,
                        principalTable: "Customer",
                        principalColumn: "ID");
                });

            // One table holds all users. Id has no database default, so inserts supply it. The
            // columns from AnalystLevelID onward are all nullable, so a row can leave unset the
            // ones it does not use. LockoutEnd is datetimeoffset and keeps its offset, unlike the
            // datetime2 columns. CreatedDate is the only date column here with a default.
            migrationBuilder.CreateTable(
                name: "Identity",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    AccessFailedCount = table.Column<int>(type: "int", nullable: false),
                    ClientIPAddress = table.Column<string>(type: "nvarchar(64)", maxLength: 64, nullable: false),
                    ConcurrencyStamp = table.Column<string>(type: "nvarchar(75)", maxLength: 75, nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false, defaultValueSql: "GETUTCDATE()"),
                    DeletedByID = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DeletedDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    Email = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: false),
                    EmailConfirmed = table.Column<bool>(type: "bit", nullable: false),
                    ForgotPasswordCode = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    IdentityType = table.Column<short>(type: "smallint", maxLength: 15, nullable: false),
                    LockoutEnabled = table.Column<bool>(type: "bit", nullable: false),
                    LockoutEnd = table.Column<DateTimeOffset>(type: "datetimeoffset", nullable: true),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    NormalizedEmail = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: false),
                    NormalizedUserName = table.Column<string>(type: "nvarchar(75)", maxLength: 75, nullable: false),
                    PasswordHash = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: true),
                    PhoneNumber = table.Column<string>(type: "nvarchar(20)", maxLength: 20, nullable: true),
                    PhoneNumberConfirmed = table.Column<bool>(type: "bit", nullable: false),
                    SecurityStamp = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: false),
                    TwoFactorEnabled = table.Column<bool>(type: "bit", nullable: false),
                    UserName = table.Column<string>(type: "nvarchar(75)", maxLength: 75, nullable: false),
                    AnalystLevelID = table.Column<short>(type: "smallint", nullable: true),
                    CreatedByID = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ManagerID = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    SalesIdentity_CreatedByID = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    IsManager = table.Column<bool>(type: "bit", maxLength: 150, nullable: true),
                    CustomerID = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    TimezoneID = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    AuthenticationType = table.Column<int>(type: "int", nullable: true),
                    ContactPriorityInternal = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    ContactTimesInternal = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    EmailAnalysisResults = table.Column<bool>(type: "bit", nullable: true),
                    EmailVerificationCode = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    PhoneVerificationCode = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    StripeCustomerId = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    TextAnalysisResults = table.Column<bool>(type: "bit", nullable: true),
                    TextConfirmed = table.Column<bool>(type: "bit", nullable: true),
                    TextNumber = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    TextVerificationCode = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    UnvalidatedEmail = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    UnvalidatedPhoneNumber = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    UnvalidatedTextNumber = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    DeveloperIdentity_CreatedByID = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Identity", x => x.Id);
                    // No action: an analyst level still assigned to any identity cannot be
                    // deleted, while identities with AnalystLevelID null need none.
                    table.ForeignKey(
                        name: "FK_Identity_AnalystLevel_AnalystLevelID",
                        column: x => x.AnalystLevelID,
                        principalTable: "AnalystLevel",
                        principalColumn: "ID");
                    // No action toward Customer, and the column is nullable. This lets an identity
                    // be inserted before the customer it belongs to and be linked afterwards. Down
                    // drops this key explicitly to break the cycle with Customer.
                    table.ForeignKey(
                        name: "FK_Identity_Customer_CustomerID",
                        column: x => x.CustomerID,
                        principalTable: "Customer",
                        principalColumn: "ID");
                    // ManagerID points back into Identity and has no cascade. SQL Server rejects a
                    // cascading self-reference as a cycle. As defined, an identity cannot be
                    // deleted while another identity names it as ManagerID.
                    table.ForeignKey(
                        name: "FK_Identity_Identity_ManagerID",
                        column: x => x.ManagerID,
                        principalTable: "Identity",
                        principalColumn: "Id");
                    // No action toward Timezone: a seeded zone that any identity uses cannot be
                    // deleted, and TimezoneID must match one of the seeded GUIDs or be null.
                    table.ForeignKey(
                        name: "FK_Identity_Timezone_TimezoneID",
                        column: x => x.TimezoneID,
                        principalTable: "Timezone",
                        principalColumn: "ID");
                });

            // Machines per customer. TraceFile.MachineID is optional and non-cascading, so a
            // machine referenced by trace files cannot be deleted, while a trace file may have no
            // machine at all.
            migrationBuilder.CreateTable(
                name: "Machine",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "uniqueidentifier", nullable: false, defaultValueSql: "NEWSEQUENTIALID()"),
                    CustomerID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CreatedByID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false, defaultValueSql: "GETUTCDATE()"),
                    DeletedByID = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DeletedDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    Name = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Machine", x => x.ID);
                    table.ForeignKey(
                        name: "FK_Machine_Customer_CustomerID",
                        column: x => x.CustomerID,
                        principalTable: "Customer",
                        principalColumn: "ID");
                });

            // Profiler settings tied to an ApiKey and a Customer. All five references are
            // required, so the key, the customer and one row in each configuration table must
            // exist before a profiler is inserted. SampleDurationSecs and SampleResetMins are SQL
            // float, a C# double, so fractional values are kept.
            migrationBuilder.CreateTable(
                name: "Profiler",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "uniqueidentifier", nullable: false, defaultValueSql: "NEWSEQUENTIALID()"),
                    ApiKeyID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CPUConfigurationID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CustomerID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DefaultConfigurationID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    MemoryConfigurationID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CreatedByID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false, defaultValueSql: "GETUTCDATE()"),
                    DeletedByID = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DeletedDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    SampleDurationSecs = table.Column<double>(type: "float", nullable: false),
                    SampleResetMins = table.Column<double>(type: "float", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Profiler", x => x.ID);
                    // No action toward ApiKey: API keys cascade away with their customer, but that
                    // cascade is rejected while a profiler still references one of the keys.
                    table.ForeignKey(
                        name: "FK_Profiler_ApiKey_ApiKeyID",
                        column: x => x.ApiKeyID,
                        principalTable: "ApiKey",
                        principalColumn: "ID");
                    // No action toward Customer, separate from the path through ApiKey. Even after
                    // a profiler's key is gone, its direct CustomerID reference still blocks
                    // deleting the customer.
                    table.ForeignKey(
                        name: "FK_Profiler_Customer_CustomerID",
                        column: x => x.CustomerID,
                        principalTable: "Customer",
                        principalColumn: "ID");
                    // Cascade from ProfilerCPUConfiguration, as the next two keys do for the
                    // default and memory configurations. Deleting a configuration row deletes the
                    // profilers using it, and that is rejected if TraceFile rows reference those
                    // profilers.
                    table.ForeignKey(
                        name: "FK_Profiler_ProfilerCPUConfiguration_CPUConfigurationID",
                        column: x => x.CPUConfigurationID,
                        principalTable: "ProfilerCPUConfiguration",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_Profiler_ProfilerDefaultConfiguration_DefaultConfigurationID",
                        column: x => x.DefaultConfigurationID,
                        principalTable: "ProfilerDefaultConfiguration",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_Profiler_ProfilerMemoryConfiguration_MemoryConfigurationID",
                        column: x => x.MemoryConfigurationID,
                        principalTable: "ProfilerMemoryConfiguration",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            // Problem report per customer and user. DefaultUrgencyID and ReproducibilityID are
            // required smallint lookups, while Frequency and Periodicity are plain ints with no
            // lookup table. The two URL columns are required and limited to 512 characters, and
            // Summary to 2000. All four foreign keys below are non-cascading.
            migrationBuilder.CreateTable(
                name: "ProblemDescription",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "uniqueidentifier", nullable: false, defaultValueSql: "NEWSEQUENTIALID()"),
                    CustomerID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DefaultUrgencyID = table.Column<short>(type: "smallint", nullable: false),
                    ReproducibilityID = table.Column<short>(type: "smallint", nullable: false),
                    UserID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ApplicationInsightsUrl = table.Column<string>(type: "nvarchar(512)", maxLength: 512, nullable: false),
                    CreatedByID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false, defaultValueSql: "GETUTCDATE()"),
                    DeletedByID = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DeletedDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    Frequency = table.Column<int>(type: "int", nullable: false),
                    JumpStartGuideConsent = table.Column<bool>(type: "bit", nullable: false),
                    MainBranch = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: false),
                    MultipleIssues = table.Column<bool>(type: "bit", nullable: false),
                    Periodicity = table.Column<int>(type: "int", nullable: false),
                    SourceControlUrl = table.Column<string>(type: "nvarchar(512)", maxLength: 512, nullable: false),
                    Summary = table.Column<string>(type: "nvarchar(2000)", maxLength: 2000, nullable: false),
                    UpdatedByID = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedDate = table.Column<DateTime>(type: "datetime2", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProblemDescription", x => x.ID);
                    table.ForeignKey(
                        name: "FK_ProblemDescription_Customer_CustomerID",
                        column: x => x.CustomerID,
                        principalTable: "Customer",
                        principalColumn: "ID");
                    // No action toward Identity: a user with problem descriptions cannot be
                    // deleted until those rows are gone, and UserID must name an existing identity
                    // on insert.
                    table.ForeignKey(
                        name: "FK_ProblemDescription_Identity_UserID",
                        column: x => x.UserID,
                        principalTable: "Identity",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_ProblemDescription_Reproducibility_ReproducibilityID",
                        column: x => x.ReproducibilityID,
                        principalTable: "Reproducibility",
                        principalColumn: "ID");
                    table.ForeignKey(
                        name: "FK_ProblemDescription_Urgency_DefaultUrgencyID",
                        column: x => x.DefaultUrgencyID,
                        principalTable: "Urgency",
                        principalColumn: "ID");
                });

            // Join table between Identity and ApplicationRole. CreatedDate defaults to UTC, and
            // CreatedByID and the extra Id column are nullable and not part of any key.
            migrationBuilder.CreateTable(
                name: "UserRole",
                columns: table => new
                {
                    UserId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    RoleId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CreatedByID = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false, defaultValueSql: "GETUTCDATE()"),
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
                },
                constraints: table =>
                {
                    // The composite key (UserId, RoleId) lets a user hold a given role only once.
                    // Inserting the same user and role pair a second time fails with a key
                    // violation.
                    table.PrimaryKey("PK_UserRole", x => new { x.UserId, x.RoleId });
                    // Deleting a role cascades and removes its assignments. Deleting a user is
                    // blocked while assignments remain, because the Identity side below has no
                    // cascade.
                    table.ForeignKey(
                        name: "FK_UserRole_ApplicationRole_RoleId",
                        column: x => x.RoleId,
                        principalTable: "ApplicationRole",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_UserRole_Identity_UserId",
                        column: x => x.UserId,
                        principalTable: "Identity",
                        principalColumn: "Id");
                });

            // Central trace record linking an API key, blob container, customer, default urgency
            // and profiler, and optionally a machine and an owner identity. TriggerAverageValue is
            // decimal(6,2), so it holds up to 9,999.99, and a value such as 12,345.6 overflows.
            // FileType and TriggerType are tinyint, 0 to 255, and Status is smallint.
            // TriggerValues is optional free text.
            migrationBuilder.CreateTable(
                name: "TraceFile",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "uniqueidentifier", nullable: false, defaultValueSql: "NEWSEQUENTIALID()"),
                    ApiKeyID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    BlobContainerID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CustomerID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DefaultUrgencyID = table.Column<short>(type: "smallint", nullable: false),
                    MachineID = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    OwnerID = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ProfilerID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CreatedByID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false, defaultValueSql: "GETUTCDATE()"),
                    DeletedByID = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DeletedDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    EndTime = table.Column<DateTime>(type: "datetime2", nullable: false),
                    FileName = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    FileType = table.Column<byte>(type: "tinyint", nullable: false),
                    StartTime = table.Column<DateTime>(type: "datetime2", nullable: false),
                    Status = table.Column<short>(type: "smallint", nullable: false),
                    TriggerAverageValue = table.Column<decimal>(type: "decimal(6,2)", precision: 6, scale: 2, nullable: false),
                    TriggerType = table.Column<byte>(type: "tinyint", nullable: false),
                    TriggerValues = table.Column<string>(type: "nvarchar(max)", nullable: true)
                },
                constraints: table =>
                {
                    // The seven foreign keys that follow are all non-cascading. Every required
                    // referenced row must exist on insert, and none of them can be deleted while
                    // this trace file points at it.
                    table.PrimaryKey("PK_TraceFile", x => x.ID);
                    table.ForeignKey(
                        name: "FK_TraceFile_ApiKey_ApiKeyID",
                        column: x => x.ApiKeyID,
                        principalTable: "ApiKey",
                        principalColumn: "ID");
                    table.ForeignKey(
                        name: "FK_TraceFile_BlobContainer_BlobContainerID",
                        column: x => x.BlobContainerID,
                        principalTable: "BlobContainer",
                        principalColumn: "ID");
                    table.ForeignKey(
                        name: "FK_TraceFile_Customer_CustomerID",
                        column: x => x.CustomerID,
                        principalTable: "Customer",
                        principalColumn: "ID");
                    // OwnerID is optional and refers to Identity. A trace file can exist unowned,
                    // and an identity that owns trace files cannot be deleted. TraceOwnershipChain
                    // keeps the ordered history in a separate table.
                    table.ForeignKey(
                        name: "FK_TraceFile_Identity_OwnerID",
                        column: x => x.OwnerID,
                        principalTable: "Identity",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_TraceFile_Machine_MachineID",
                        column: x => x.MachineID,
                        principalTable: "Machine",
                        principalColumn: "ID");
                    table.ForeignKey(
                        name: "FK_TraceFile_Profiler_ProfilerID",
                        column: x => x.ProfilerID,
                        principalTable: "Profiler",
                        principalColumn: "ID");
                    table.ForeignKey(
                        name: "FK_TraceFile_Urgency_DefaultUrgencyID",
                        column: x => x.DefaultUrgencyID,
                        principalTable: "Urgency",
                        principalColumn: "ID");
                });

            // Pull requests per trace file. SubmissionDate is required and DeploymentDate
            // optional, and the composite index below puts SubmissionDate first. FixCount is a
            // required int with no default.
            migrationBuilder.CreateTable(
                name: "PullRequest",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "uniqueidentifier", nullable: false, defaultValueSql: "NEWSEQUENTIALID()"),
                    TraceFileID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CreatedByID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false, defaultValueSql: "GETUTCDATE()"),
                    DeletedByID = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DeletedDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DeploymentDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    FixCount = table.Column<int>(type: "int", nullable: false),
                    SubmissionDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    Url = table.Column<string>(type: "nvarchar(max)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PullRequest", x => x.ID);
                    table.ForeignKey(
                        name: "FK_PullRequest_TraceFile_TraceFileID",
                        column: x => x.TraceFileID,
                        principalTable: "TraceFile",
                        principalColumn: "ID");
                });

            // Analysis work on a trace file, done by an analyst identity in a phase. Unlike most
            // tables here, CreatedByID and CreatedDate are nullable and CreatedDate has no
            // default, so an insert that omits it stores null. ResultMarkdown is capped at 4000
            // characters, the largest fixed nvarchar length, and longer text is rejected.
            migrationBuilder.CreateTable(
                name: "TraceAnalysis",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "uniqueidentifier", nullable: false, defaultValueSql: "NEWSEQUENTIALID()"),
                    AnalysisPhaseID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    AnalystID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    TraceFileID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    AnalysisMins = table.Column<int>(type: "int", nullable: false),
                    CreatedByID = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DeletedByID = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DeletedDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    EndTime = table.Column<DateTime>(type: "datetime2", nullable: true),
                    ResultMarkdown = table.Column<string>(type: "nvarchar(4000)", maxLength: 4000, nullable: false),
                    StartTime = table.Column<DateTime>(type: "datetime2", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_TraceAnalysis", x => x.ID);
                    // No action toward AnalystPhase: a phase with analyses cannot be deleted.
                    // Marking it deleted through DeletedByID leaves the reference valid and
                    // releases its Sequence in the filtered unique index.
                    table.ForeignKey(
                        name: "FK_TraceAnalysis_AnalystPhase_AnalysisPhaseID",
                        column: x => x.AnalysisPhaseID,
                        principalTable: "AnalystPhase",
                        principalColumn: "ID");
                    table.ForeignKey(
                        name: "FK_TraceAnalysis_Identity_AnalystID",
                        column: x => x.AnalystID,
                        principalTable: "Identity",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_TraceAnalysis_TraceFile_TraceFileID",
                        column: x => x.TraceFileID,
                        principalTable: "TraceFile",
                        principalColumn: "ID");
                });

            // Escalations of a trace file to an urgency; the reference column is named TraceID,
            // not TraceFileID. UserEscalating is a GUID without a foreign key, so the database
            // does not check it against Identity. EscalationDate is required and has no default,
            // unlike CreatedDate.
            migrationBuilder.CreateTable(
                name: "TraceEscalation",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "uniqueidentifier", nullable: false, defaultValueSql: "NEWSEQUENTIALID()"),
                    TraceID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    UrgencyID = table.Column<short>(type: "smallint", nullable: false),
                    CreatedByID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false, defaultValueSql: "GETUTCDATE()"),
                    EscalationDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UserEscalating = table.Column<Guid>(type: "uniqueidentifier", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_TraceEscalation", x => x.ID);
                    table.ForeignKey(
                        name: "FK_TraceEscalation_TraceFile_TraceID",
                        column: x => x.TraceID,
                        principalTable: "TraceFile",
                        principalColumn: "ID");
                    table.ForeignKey(
                        name: "FK_TraceEscalation_Urgency_UrgencyID",
                        column: x => x.UrgencyID,
                        principalTable: "Urgency",
                        principalColumn: "ID");
                });

            // Ordered list of the analysts who own a trace file, each entry with a required
            // expiration. The unique index on TraceFileID and Sequence allows one entry per
            // position per trace. With entries 1 and 2 for trace T, adding another entry 2 for T
            // fails, while entry 2 for a different trace succeeds.
            migrationBuilder.CreateTable(
                name: "TraceOwnershipChain",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "uniqueidentifier", nullable: false, defaultValueSql: "NEWSEQUENTIALID()"),
                    AnalystID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    TraceFileID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    OwnershipExpiration = table.Column<DateTime>(type: "datetime2", nullable: false),
                    Sequence = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_TraceOwnershipChain", x => x.ID);
                    table.ForeignKey(
                        name: "FK_TraceOwnershipChain_Identity_AnalystID",
                        column: x => x.AnalystID,
                        principalTable: "Identity",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_TraceOwnershipChain_TraceFile_TraceFileID",
                        column: x => x.TraceFileID,
                        principalTable: "TraceFile",
                        principalColumn: "ID");
                });

            // Issues found by an analysis, each pointing to both the TraceAnalysis and the
            // TraceFile. FilePath and Snippet are required nvarchar(max), and LineNumber,
            // DeploymentDate and ReleaseDate are required. Both foreign keys are non-cascading, so
            // an analysis or trace file cannot be deleted while issues reference it.
            migrationBuilder.CreateTable(
                name: "Issue",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "uniqueidentifier", nullable: false, defaultValueSql: "NEWSEQUENTIALID()"),
                    TraceAnalysisID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    TraceFileID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CreatedByID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false, defaultValueSql: "GETUTCDATE()"),
                    DeletedByID = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DeletedDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DeploymentDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    FilePath = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    LineNumber = table.Column<int>(type: "int", nullable: false),
                    ReleaseDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    Snippet = table.Column<string>(type: "nvarchar(max)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Issue", x => x.ID);
                    table.ForeignKey(
                        name: "FK_Issue_TraceAnalysis_TraceAnalysisID",
                        column: x => x.TraceAnalysisID,
                        principalTable: "TraceAnalysis",
                        principalColumn: "ID");
                    table.ForeignKey(
                        name: "FK_Issue_TraceFile_TraceFileID",
                        column: x => x.TraceFileID,
                        principalTable: "TraceFile",
                        principalColumn: "ID");
                });

            // Seven levels with Sequence equal to ID, 1 through 7. The unique Sequence index is
            // created after this insert, so clashing seed values would make the index creation
            // fail rather than this insert. The (short) casts make the boxed IDs match the
            // smallint column.
            migrationBuilder.InsertData(
                table: "AnalystLevel",
                columns: new[] { "ID", "Level", "Sequence" },
                values: new object[,]
                {
                    { (short)1, "Junior", 1 },
                    { (short)2, "Intermediate", 2 },
                    { (short)3, "Senior", 3 },
                    { (short)4, "Principal", 4 },
                    { (short)5, "Partner", 5 },
                    { (short)6, "Distinguished Engineer", 6 },
                    { (short)7, "Technical Fellow", 7 }
                });

            // Four help reasons with fixed IDs 1 to 4. Each text must fit the 100-character column
            // or the insert fails.
            migrationBuilder.InsertData(
                table: "ContactHelp",
                columns: new[] { "ID", "Help" },
                values: new object[,]
                {
                    { (short)1, "I want to evaluate Bravarel Performance for my organization." },
                    { (short)2, "I want to make changes to an existing plan." },
                    { (short)3, "I have a question regarding plans and/or services offered." },
                    { (short)4, "Something else." }
                });

            // Seven statuses with fixed IDs 1 to 7. Any code that compares StatusID with a number
            // relies on these IDs staying as seeded.
            migrationBuilder.InsertData(
                table: "ContactStatus",
                columns: new[] { "ID", "Status" },
                values: new object[,]
                {
                    { (short)1, "Initiated" },
                    { (short)2, "Acknowledged" },
                    { (short)3, "Response" },
                    { (short)4, "Reply" },
                    { (short)5, "Suspended" },
                    { (short)6, "Resolved" },
                    { (short)7, "Closed" }
                });

            // Seven bands whose non-null DevelopersLessThan values are 2, 11, 21, 101, 501 and
            // 2001, each one above the label's inclusive top. A team of 15 lies in band 3 because
            // 15 is above 10 and below 21. Band 7 stores null because it has no upper bound.
            migrationBuilder.InsertData(
                table: "DeveloperCount",
                columns: new[] { "ID", "DeveloperCounts", "DevelopersLessThan" },
                values: new object[,]
                {
                    { (short)1, "Developers = 1", 2 },
                    { (short)2, "Developers >1 & <=10", 11 },
                    { (short)3, "Developers >10 & <=20", 21 },
                    { (short)4, "Developers >20 & <=100", 101 },
                    { (short)5, "Developers >100 & <=500", 501 },
                    { (short)6, "Developers >500 & <=2,000", 2001 },
                    { (short)7, "Developers >2,000", null }
                });

            // Five reasons with IDs 1 to 5. This table's IDs are independent of ContactHelp's,
            // even where a text appears in both tables.
            migrationBuilder.InsertData(
                table: "EnterpriseHelp",
                columns: new[] { "ID", "Help" },
                values: new object[,]
                {
                    { (short)1, "I want to evaluate Bravarel Performance for my organization." },
                    { (short)2, "I want to find out if an Enterprise plan is right for my organization." },
                    { (short)3, "I want to upgrade." },
                    { (short)4, "Please have support contact me." },
                    { (short)5, "Something else." }
                });

            // Seeds one identity with a fixed Id. The columns array and the values array are
            // matched by position, so adding or removing a name in one needs the same change at
            // the same index in the other. Columns not listed get their default or null:
            // CreatedDate takes GETUTCDATE(), and CustomerID, ManagerID, AnalystLevelID and
            // TimezoneID stay null, so no foreign key is involved.
            migrationBuilder.InsertData(
                table: "Identity",
                columns: new[] { "Id", "AccessFailedCount", "ClientIPAddress", "ConcurrencyStamp", "DeletedByID", "DeletedDate", "Email", "EmailConfirmed", "ForgotPasswordCode", "IdentityType", "LockoutEnabled", "LockoutEnd", "Name", "NormalizedEmail", "NormalizedUserName", "PasswordHash", "PhoneNumber", "PhoneNumberConfirmed", "SecurityStamp", "TwoFactorEnabled", "UserName" },
                values: new object[] { new Guid("9cc30573-9a72-4abc-b9ce-08dc004728bc"), 0, "127.0.0.1", "acc8acdf-2abe-4311-a407-cf6d873a4d86", null, null, "admin@company.example", true, "", (short)1, false, null, "admin@company.example", "admin@company.example", "PLACEHOLDER_STAMP", "555-010-0100", null, true, "PLACEHOLDER_STAMP", false, "admin@company.example" });

            // Five milestones, each with Minimum 0 and Maximum 100, and with Sequence equal to ID
            // from 1 to 5. The non-unique Sequence index is built after this insert.
            migrationBuilder.InsertData(
                table: "KnowledgeMilestone",
                columns: new[] { "ID", "Knowledge", "Maximum", "Message", "Minimum", "Sequence" },
                values: new object[,]
                {
                    { (short)1, "Diagnosing Symptoms", 100, "", 0, 1 },
                    { (short)2, "Business Cost", 100, "", 0, 2 },
                    { (short)3, "Development Team Knowledge", 100, "", 0, 3 },
                    { (short)4, "Market Competition", 100, "", 0, 4 },
                    { (short)5, "Understanding Deliverables", 100, "", 0, 5 }
                });

            // Four reproducibility options with fixed IDs 1 to 4, which
            // ProblemDescription.ReproducibilityID must match.
            migrationBuilder.InsertData(
                table: "Reproducibility",
                columns: new[] { "ID", "Name" },
                values: new object[,]
                {
                    { (short)1, "Every time" },
                    { (short)2, "Sometimes" },
                    { (short)3, "Never" },
                    { (short)4, "Not sure" }
                });

            // Inserts 54 codes, covering the states plus DC, GU, PR and VI. Standard holds the
            // abbreviated form of each name. Each ID is the code that Address.StateCode must match
            // exactly.
            migrationBuilder.InsertData(
                table: "State",
                columns: new[] { "ID", "Name", "Standard" },
                values: new object[,]
                {
                    { "AK", "Alaska ", "Alaska" },
                    { "AL", "Alabama", "Ala." },
                    { "AR", "Arkansas", "Ark." },
                    { "AZ", "Arizona", "Ariz." },
                    { "CA", "California", "Calif." },
                    { "CO", "Colorado", "Colo." },
                    { "CT", "Connecticut", "Conn." },
                    { "DC", "District of Columbia", "D.C." },
                    { "DE", "Delaware", "Del." },
                    { "FL", "Florida", "Fla." },
                    { "GA", "Georgia", "Ga." },
                    { "GU", "Guam   ", "Guam" },
                    { "HI", "Hawaii", "Hawaii" },
                    { "IA", "Iowa   ", "Iowa" },
                    { "ID", "Idaho  ", "Idaho" },
                    { "IL", "Illinois", "Ill." },
                    { "IN", "Indiana", "Ind." },
                    { "KS", "Kansas", "Kan." },
                    { "KY", "Kentucky", "Ky." },
                    { "LA", "Louisiana", "La." },
                    { "MA", "Massachusetts", "Mass." },
                    { "MD", "Maryland", "Md." },
                    { "ME", "Maine  ", "Maine" },
                    { "MI", "Michigan", "Mich." },
                    { "MN", "Minnesota", "Minn." },
                    { "MO", "Missouri", "Mo." },
                    { "MS", "Mississippi", "Miss." },
                    { "MT", "Montana", "Mont." },
                    { "NC", "North Carolina", "N.C." },
                    { "ND", "North Dakota", "N.D." },
                    { "NE", "Nebraska", "Neb." },
                    { "NH", "New Hampshire", "N.H." },
                    { "NJ", "New Jersey", "N.J." },
                    { "NM", "New Mexico", "N.M." },
                    { "NV", "Nevada", "Nev." },
                    { "NY", "New York", "N.Y." },
                    { "OH", "Ohio   ", "Ohio" },
                    { "OK", "Oklahoma", "Okla." },
                    { "OR", "Oregon", "Ore." },
                    { "PA", "Pennsylvania", "Pa." },
                    { "PR", "Puerto Rico", "P.R." },
                    { "RI", "Rhode Island", "R.I." },
                    { "SC", "South Carolina", "S.C." },
                    { "SD", "South Dakota", "S.D." },
                    { "TN", "Tennessee", "Tenn." },
                    { "TX", "Texas  ", "Texas" },
                    { "UT", "Utah", "Utah" },
                    { "VA", "Virginia", "Va." },
                    { "VI", "Virgin Islands", "V.I." },
                    { "VT", "Vermont", "Vt." },
                    { "WA", "Washington", "Wash." },
                    { "WI", "Wisconsin", "Wis." },
                    { "WV", "West Virginia", "W.Va." },
                    { "WY", "Wyoming", "Wyo." }
                });

            // Every row gets an explicit GUID, so a given zone has the same ID in every database
            // this migration runs against and Identity.TimezoneID values can be compared across
            // them. Offsets come in several text forms: a single value such as "UTC +5:30", a
            // standard/daylight pair such as "UTC -8:00 / -7:00", and the bare "UTC".
            migrationBuilder.InsertData(
                table: "Timezone",
                columns: new[] { "ID", "Abbreviation", "Location", "Name", "Offset" },
                values: new object[,]
                {
                    { new Guid("00b89463-8d70-4071-bf39-4abe823d2db5"), "ACST", "Australia", "Australian Central Standard Time", "UTC +9:30" },
                    { new Guid("0149bac0-724c-465c-9987-a77d6fb2d12e"), "EGT", "North America", "East Greenland Time", "UTC -1" },
                    { new Guid("01b88417-422a-4ac9-8d6d-afc4a6386a8b"), "TKT", "Pacific", "Tokelau Time", "UTC +13" },
                    { new Guid("022300a8-83cf-4a96-80e7-46847d4a93f0"), "WGT", "North America", "West Greenland Time", "UTC -3" },
                    { new Guid("0282882c-cb41-4e27-a692-516b91732c5b"), "IOT", "Indian Ocean", "Indian Chagos Time", "UTC +6" },
                    { new Guid("034c443c-88cf-420c-8f81-5bd4a8338cb9"), "CHOST", "Asia", "Choibalsan Summer Time", "UTC +9" },
                    { new Guid("038226d6-11f6-4b86-98e9-6796ff0f3ac5"), "PYT", "South America", "Paraguay Time", "UTC -4" },
                    { new Guid("03a4d964-b759-43da-b184-1c21e1a100ea"), "LHST", "Australia", "Lord Howe Standard Time", "UTC +10:30" },
                    { new Guid("03fa6872-b1fe-4a3d-a0c4-d4ccf6bd58ca"), "GST", "Asia", "Gulf Standard Time", "UTC +4" },
                    { new Guid("04bef863-13fb-4ac1-a188-f0095a4e712c"), "GST", "South America", "South Georgia Time", "UTC -2" },
                    { new Guid("057cc313-f302-4787-9a3a-d3b2e75da17b"), "U", "Military", "Uniform Time Zone", "UTC -8" },
                    { new Guid("06a165b9-dd0f-4e8d-9d68-8a31d2b2ef23"), "AT", "North America, Atlantic", "Atlantic Time", "UTC -4:00 / -3:00" },
                    { new Guid("06f7e896-d1e8-4580-a62e-f9997ef060ff"), "KRAT", "Asia", "Krasnoyarsk Time", "UTC +7" },
                    { new Guid("07e91e76-2b2a-49cd-858d-0268802bf770"), "ACWST", "Australia", "Australian Central Western Standard Time", "UTC +8:45" },
                    { new Guid("0978ed95-b4cd-4ae4-b033-3e74551806ff"), "AZOT", "Atlantic", "Azores Time", "UTC -1" },
                    { new Guid("09b060d1-8119-4c0a-be7d-db5df3c26cfa"), "N", "Military", "November Time Zone", "UTC -1" },
                    { new Guid("0aa23294-c4f4-4fb4-ab83-f0f7af447924"), "L", "Military", "Lima Time Zone", "UTC +11" },
                    { new Guid("0c5eb843-e40d-4410-9510-15730cd19825"), "WAST", "Africa", "West Africa Summer Time", "UTC +2" },
                    { new Guid("0cabdbd4-509a-4e7f-bcc9-de05fb2a936c"), "G", "Military", "Golf Time Zone", "UTC +7" },
                    { new Guid("0e0f0dcd-6aa0-424d-ad98-999b4d698ddf"), "WARST", "South America", "Western Argentine Summer Time", "UTC -3" },
                    { new Guid("0e98c517-44bb-4dbd-93c7-b150085cdee4"), "AZOST", "Atlantic", "Azores Summer Time", "UTC +0" },
                    { new Guid("0ee4342f-d9ac-46f2-b5e4-628512c311e5"), "DDUT", "Antarctica", "Dumont-d'Urville Time", "UTC +10" },
                    { new Guid("0f5c1a67-ed24-43b0-84b2-b9b7107869f6"), "YAKST", "Asia", "Yakutsk Summer Time", "UTC +10" },
                    { new Guid("0fbb950a-d3ff-43b8-883b-52bc2fc4f276"), "CLT", "South America, Antarctica", "Chile Standard Time", "UTC -4" },
                    { new Guid("13aac579-6c8f-4dcd-bb80-c325eb6fd514"), "ChST", "Pacific", "Chamorro Standard Time", "UTC +10" },
                    { new Guid("1481bfee-175d-45da-97db-4a161c686d09"), "TFT", "Indian Ocean", "French Southern and Antarctic Time", "UTC +5" },
                    { new Guid("149375cb-8355-4ffd-a767-8dadc3319c63"), "PONT", "Pacific", "Pohnpei Standard Time", "UTC +11" },
                    { new Guid("1581d89d-1bb1-48a5-b01a-d96140bcdc83"), "TMT", "Asia", "Turkmenistan Time", "UTC +5" },
                    { new Guid("16a03ee0-ef1a-4a36-9480-1e0fa942f03d"), "MST", "North America", "Mountain Standard Time", "UTC -7" },
                    { new Guid("16c8f2aa-1119-488c-957c-6b8cbbfe0c8c"), "BST", "Asia", "Bangladesh Standard Time", "UTC +6" },
                    { new Guid("1714638d-5b70-4a2f-8776-19aac70d6c95"), "WAT", "Africa", "West Africa Time", "UTC +1" },
                    { new Guid("1782fd7f-29ed-4107-85dd-25caf55bbf3a"), "AMST", "South America", "Amazon Summer Time", "UTC -3" },
                    { new Guid("17f2abdd-c8ca-4ca0-891c-45e600073874"), "EST", "North America, Caribbean, Central America", "Eastern Standard Time", "UTC -5" },
                    { new Guid("1af0d013-f0f5-4b8d-b2f4-fbd3f47c1f3b"), "Y", "Military", "Yankee Time Zone", "UTC -12" },
                    { new Guid("1b2ba718-f5f9-410f-b64b-df412cfcbefa"), "NFDT", "Australia", "Norfolk Daylight Time", "UTC +12" },
                    { new Guid("1c2ff1d2-e58c-4f12-a0f9-aa37acad4fc0"), "CIDST", "Caribbean", "Cayman Islands Daylight Saving Time", "UTC -4" },
                    { new Guid("1da7c7a3-27ce-4b0d-a733-680ad57756b0"), "V", "Military", "Victor Time Zone", "UTC -9" },
                    { new Guid("1f547c63-4f83-4f42-9d62-d2f2d7b7ddfe"), "WITA", "Asia", "Central Indonesian Time", "UTC +8" },
                    { new Guid("209c5a5a-8a15-40dd-82eb-c77d65a5d7d5"), "CLST", "South America, Antarctica", "Chile Summer Time", "UTC -3" },
                    { new Guid("210c5307-853d-458a-8e59-ac3f4baef865"), "B", "Military", "Bravo Time Zone", "UTC +2" },
                    { new Guid("219f0bc0-f8d2-482c-8541-568d0fc359d6"), "K", "Military", "Kilo Time Zone", "UTC +10" },
                    { new Guid("21de6b8a-32ed-4a99-a2ad-178ed6815f61"), "X", "Military", "X-ray Time Zone", "UTC -11" },
                    { new Guid("235dff79-33e0-4016-9c7e-d1f4299501c2"), "CKT", "Pacific", "Cook Island Time", "UTC -10" },
                    { new Guid("23af12b6-fa1e-4bea-b5ab-5e653f251825"), "D", "Military", "Delta Time Zone", "UTC +4" },
                    { new Guid("23b8354d-ac43-483a-ab74-b62179fa3c20"), "CHOT", "Asia", "Choibalsan Time", "UTC +8" },
                    { new Guid("24d63e1a-abae-461b-9d8e-2b8ae1c9a12c"), "KRAST", "Asia", "Krasnoyarsk Summer Time", "UTC +8" },
                    { new Guid("25d9f7cc-4c40-4bc1-bafb-270b94ace6c7"), "MAWT", "Antarctica", "Mawson Time", "UTC +5" },
                    { new Guid("267fc65c-fde9-420f-8ee7-053e5bd5c42a"), "HOVST", "Asia", "Hovd Summer Time", "UTC +8" },
                    { new Guid("281977ab-e8eb-4f5e-9d3d-bd8586933ec0"), "WST", "Africa", "Western Sahara Summer Time", "UTC +1" },
                    { new Guid("28528b27-7031-40ce-a73f-4274fc903448"), "IDT", "Asia", "Israel Daylight Time", "UTC +3" },
                    { new Guid("2966a158-7d9c-47d6-bd14-2e58cbf8f7f8"), "VET", "South America", "Venezuelan Standard Time", "UTC -4" },
                    { new Guid("29aa384e-98c9-42b0-8074-853ac5643959"), "ULAST", "Asia", "Ulaanbaatar Summer Time", "UTC +9" },
                    { new Guid("2baa418b-095c-42a9-a0c8-10f747adcdc6"), "BTT", "Asia", "Bhutan Time", "UTC +6" },
                    { new Guid("2c9da4f5-68cc-44e7-bf59-83b543077ea6"), "ROTT", "Antarctica", "Rothera Time", "UTC -3" },
                    { new Guid("2e656b32-413f-473f-94a1-34392d6e8d99"), "EEST", "Europe, Asia, Africa", "Eastern European Summer Time", "UTC +3" },
                    { new Guid("2f8f83e1-c27b-4e2e-a913-2c4ef11e3e40"), "BOT", "South America", "Bolivia Time", "UTC -4" },
                    { new Guid("2fb7d58f-39aa-453b-9534-8274c964853a"), "SCT", "Africa", "Seychelles Time", "UTC +4" },
                    { new Guid("31060e90-38ba-42bf-b5d2-a02273f5957e"), "CAST", "Antarctica", "Casey Time", "UTC +8" },
                    { new Guid("318c50b1-2518-4df9-b550-252594e33fab"), "FJT", "Pacific", "Fiji Time", "UTC +12" },
                    { new Guid("31bfaca4-9092-4a17-8002-6d09069ea05f"), "H", "Military", "Hotel Time Zone", "UTC +8" },
                    { new Guid("32b9b30e-b793-4651-aefc-526e651094de"), "ACT", "South America", "Acre Time", "UTC -5" },
                    { new Guid("35f5317a-b8c0-404a-a64d-f673e8e84b86"), "CHADT", "Pacific", "Chatham Island Daylight Time", "UTC +13:45" },
                    { new Guid("36ab6d3a-03ae-4271-8ddb-cf7adccbdd8f"), "GILT", "Pacific", "Gilbert Island Time", "UTC +12" },
                    { new Guid("3708d48f-5c38-42fc-a4f4-ea403c6bc0bc"), "KST", "Asia", "Korea Standard Time", "UTC +9" },
                    { new Guid("37669243-532f-454d-a30f-31855b03ed2b"), "TOST", "Pacific", "Tonga Summer Time", "UTC +14" },
                    { new Guid("39686e8c-4b94-4fb5-917e-d51a1a17c37a"), "WIB", "Asia", "Western Indonesian Time", "UTC +7" },
                    { new Guid("3a0b38f2-c7ad-4820-a153-bca390c33069"), "ULAT", "Asia", "Ulaanbaatar Time", "UTC +8" },
                    { new Guid("3b637978-15b4-4201-846c-27f6f8f0f8f9"), "PMDT", "North America", "Pierre & Miquelon Daylight Time", "UTC -2" },
                    { new Guid("3b6c3943-7f4c-4a23-a07b-392dba862eb0"), "M", "Military", "Mike Time Zone", "UTC +12" },
                    { new Guid("3c9145e5-a90d-4967-a843-595d5f7dfd18"), "ACDT", "Australia", "Australian Central Daylight Time", "UTC +10:30" },
                    { new Guid("3e9ab0b4-1f6a-4146-8651-a8baf78945c1"), "NUT", "Pacific", "Niue Time", "UTC -11" },
                    { new Guid("4060b658-9378-42bc-83d8-820e1c7e81ce"), "AET", "Australia", "Australian Eastern Time", "UTC +10:00 / +11:00" },
                    { new Guid("41330e68-5043-4919-b55f-9cfcd53c9022"), "WST", "Pacific", "West Samoa Time", "UTC +13" },
                    { new Guid("4153fb7b-b384-4a08-9f83-3a11699b44a9"), "AEST", "Australia", "Australian Eastern Standard Time", "UTC +10" },
                    { new Guid("42418746-2488-4271-b1ab-cb39e8bcd053"), "BST", "Pacific", "Bougainville Standard Time", "UTC +11" },
                    { new Guid("42bc5da8-546d-41d6-84c5-8e18f261b1b7"), "R", "Military", "Romeo Time Zone", "UTC -5" },
                    { new Guid("445fe196-2b6e-47c6-bad2-dc831815f9ce"), "WIT", "Asia", "Eastern Indonesian Time", "UTC +9" },
                    { new Guid("456aa8cd-d0ea-4917-b140-d4ad2b97efb1"), "AWDT", "Australia", "Australian Western Daylight Time", "UTC +9" },
                    { new Guid("464e932f-0241-4fd5-9fbb-37a5879e2c4c"), "ECT", "South America", "Ecuador Time", "UTC -5" },
                    { new Guid("47e10543-3736-4302-af1e-3c53f240024e"), "MART", "Pacific", "Marquesas Time", "UTC -9:30" },
                    { new Guid("4811e8c0-7a49-447f-9918-313a36bf7d5e"), "CHAST", "Pacific", "Chatham Island Standard Time", "UTC +12:45" },
                    { new Guid("487d8cb3-69cc-4ca2-9cf9-78ca7780369d"), "AZT", "Asia", "Azerbaijan Time", "UTC +4" },
                    { new Guid("48cf9901-e509-451a-9cb8-3734b8d3344b"), "VUT", "Pacific", "Vanuatu Time", "UTC +11" },
                    { new Guid("49a2ea22-88de-4907-98a0-6a3c521f33a8"), "O", "Military", "Oscar Time Zone", "UTC -2" },
                    { new Guid("4b02d135-2194-40af-9f13-42064f0262e0"), "IST", "Asia", "India Standard Time", "UTC +5:30" },
                    { new Guid("4c140c08-887a-4b85-8fe4-cbf1432762da"), "NZST", "Pacific, Antarctica", "New Zealand Standard Time", "UTC +12" },
                    { new Guid("4ce68cbd-6784-4837-9ddc-84c0dbd49edc"), "AST", "Asia", "Arabia Standard Time", "UTC +3" },
                    { new Guid("4d6e82ab-a873-4e6c-9457-9398cf8621b8"), "PMST", "North America", "Pierre & Miquelon Standard Time", "UTC -3" },
                    { new Guid("4e177a72-1e6f-4168-ac27-a267d15bc7b0"), "KOST", "Pacific", "Kosrae Time", "UTC +11" },
                    { new Guid("4e8c4f0d-e890-4ea8-914a-18775294986b"), "NFT", "Australia", "Norfolk Time", "UTC +11" },
                    { new Guid("4f16c500-7913-490d-b926-b16b80e9dfec"), "GYT", "South America", "Guyana Time", "UTC -4" },
                    { new Guid("4f745747-98bf-4057-a562-ab9e95dfe266"), "EAST", "Pacific", "Easter Island Standard Time", "UTC -6" },
                    { new Guid("50633a61-5105-4f46-85f8-b6e20e58794f"), "CAT", "Africa", "Central Africa Time", "UTC +2" },
                    { new Guid("5256ea68-0c14-4997-a634-d9214b643dc2"), "W", "Military", "Whiskey Time Zone", "UTC -10" },
                    { new Guid("52a8f604-c2d4-453b-896d-4f15e1ccca04"), "IRST", "Asia", "Iran Standard Time", "UTC +3:30" },
                    { new Guid("52bcb710-a2f4-4762-b1d8-7aa151740924"), "PYST", "South America", "Paraguay Summer Time", "UTC -3" },
                    { new Guid("54000817-ffc3-4323-b4ec-017a8286fd60"), "HST", "North America, Pacific", "Hawaii Standard Time", "UTC -10" },
                    { new Guid("552ece6c-8214-446d-9cc1-5838d326e510"), "MAGT", "Asia", "Magadan Time", "UTC +11" },
                    { new Guid("557ab420-9dbd-474d-9ec7-3af25794c396"), "VOST", "Antarctica", "Vostok Time", "UTC +6" },
                    { new Guid("557d5b33-5feb-4f56-ad8f-dbef8640439e"), "SGT", "Asia", "Singapore Time", "UTC +8" },
                    { new Guid("56213f28-5dce-4fc6-be09-17b32b92e9e9"), "C", "Military", "Charlie Time Zone", "UTC +3" },
                    { new Guid("57e1e62b-bcd5-42d5-a847-b0a2a2a21e44"), "YEKST", "Asia", "Yekaterinburg Summer Time", "UTC +6" },
                    { new Guid("583067b7-286f-4b49-b9e6-985f59ac5463"), "AST", "North America, Atlantic, Caribbean", "Atlantic Standard Time", "UTC -4" },
                    { new Guid("5a46848f-b396-4276-8a9f-44dd049d8343"), "Z", "Military", "Zulu Time Zone", "UTC +0" },
                    { new Guid("5acc44be-c38c-4175-95f3-bef7bee6b852"), "OMST", "Asia", "Omsk Standard Time", "UTC +6" },
                    { new Guid("5af5aafc-5384-4ef2-842a-776e9e59742e"), "CIST", "Caribbean", "Cayman Islands Standard Time", "UTC -5" },
                    { new Guid("5b08c1d0-e502-4930-a0e7-014dc46a31ba"), "TVT", "Pacific", "Tuvalu Time", "UTC +12" },
                    { new Guid("5b942fcd-0dd8-40e4-ab9c-9192f0ce7704"), "VLAT", "Asia", "Vladivostok Time", "UTC +10" },
                    { new Guid("5d42cf72-9144-44dc-93cf-32bfd31b5c75"), "SST", "Pacific", "Samoa Standard Time", "UTC -11" },
                    { new Guid("61573cee-1429-4130-ba6c-54cc66279d3a"), "AFT", "Asia", "Afghanistan Time", "UTC +4:30" },
                    { new Guid("62ab3fb7-c2f7-43db-837a-374bc513acef"), "UZT", "Asia", "Uzbekistan Time", "UTC +5" },
                    { new Guid("632a1673-203d-473b-bd82-64cb82bb8022"), "ANAST", "Asia", "Anadyr Summer Time", "UTC +12" },
                    { new Guid("645aa53a-6c15-467b-8696-deb03e4246d5"), "CET", "Europe, Africa", "Central European Time", "UTC +1" },
                    { new Guid("64e5aabb-6691-40bb-9b70-03a065e8433b"), "CHUT", "Pacific", "Chuuk Time", "UTC +10" },
                    { new Guid("6509461c-1b51-4595-b02c-d1fbf18ae390"), "LHDT", "Australia", "Lord Howe Daylight Time", "UTC +11" },
                    { new Guid("6589c5bd-c688-466e-abc3-d7397920afe6"), "YAKT", "Asia", "Yakutsk Time", "UTC +9" },
                    { new Guid("658e0a0f-1a1a-4779-95fa-7ffd38943c5f"), "PETST", "Asia", "Kamchatka Summer Time", "UTC +12" },
                    { new Guid("679c5828-9300-449b-aff3-743ea87dc454"), "SRT", "South America", "Suriname Time", "UTC -3" },
                    { new Guid("6a9bda56-c556-4ab0-abaf-fc8e586dcd5d"), "IST", "Europe", "Irish Standard Time", "UTC +1" },
                    { new Guid("6acdcbbc-1900-4a3c-8fca-d0003d54aa6e"), "ANAT", "Asia", "Anadyr Time", "UTC +12" },
                    { new Guid("6b16a503-78e0-475a-9630-7425b304aeb1"), "AMST", "Asia", "Armenia Summer Time", "UTC +5" },
                    { new Guid("6b937c2d-8727-4443-a508-9d1201e2ea67"), "AZST", "Asia", "Azerbaijan Summer Time", "UTC +5" },
                    { new Guid("6c014339-e96d-4459-8e51-0c46cc01a0ad"), "PWT", "Pacific", "Palau Time", "UTC +9" },
                    { new Guid("6c7477b8-d07b-4481-9491-836db23d3b15"), "JST", "Asia", "Japan Standard Time", "UTC +9" },
                    { new Guid("6d73416b-c0db-4a96-8e99-688ec30ca787"), "F", "Military", "Foxtrot Time Zone", "UTC +6" },
                    { new Guid("6f3230a7-e917-4232-9c1d-b5c5586ba090"), "AoE", "Pacific", "Anywhere on Earth", "UTC -12" },
                    { new Guid("700f7392-d2be-4b64-8c4b-72e1c4f1b6b4"), "E", "Military", "Echo Time Zone", "UTC +5" },
                    { new Guid("73c4a136-76ed-49a8-bf8a-ff1d7b8f04a2"), "WAKT", "Pacific", "Wake Time", "UTC +12" },
                    { new Guid("74891baa-751d-44c5-8d67-e4257812af81"), "YAPT", "Pacific", "Yap Time", "UTC +10" },
                    { new Guid("767c11e8-1e31-42bc-b526-7f9a6fc8027e"), "PHOT", "Pacific", "Phoenix Island Time", "UTC +13" },
                    { new Guid("782dd44a-15aa-4525-b97d-f36c07ccd069"), "SBT", "Pacific", "Solomon Islands Time", "UTC +11" },
                    { new Guid("783f9c82-b0c2-46ed-ab27-b3396e486329"), "TLT", "Asia", "East Timor Time", "UTC +9" },
                    { new Guid("78757aff-e683-4756-b261-dba1db219e71"), "PT", "North America", "Pacific Time", "UTC -8:00 / -7:00" },
                    { new Guid("79a84392-8f51-46b8-921b-ec93485b4d02"), "CDT", "Caribbean", "Cuba Daylight Time", "UTC -4" },
                    { new Guid("7b6932c5-f06e-495c-8b5b-c19cc8a3713c"), "ICT", "Asia", "Indochina Time", "UTC +7" },
                    { new Guid("7cb11656-24fc-4989-aa73-5b30c0167935"), "TAHT", "Pacific", "Tahiti Time", "UTC -10" },
                    { new Guid("7df11e17-1d61-441b-92b1-64dc1ab3e6b5"), "EAT", "Africa, Indian Ocean", "Eastern Africa Time", "UTC +3" },
                    { new Guid("7e579aaa-6427-4f17-85b8-2da4df56dd94"), "BRST", "South America", "Brasília Summer Time", "UTC -2" },
                    { new Guid("81622b10-0a6c-4697-854b-1a5a641acbdb"), "MAGST", "Asia", "Magadan Summer Time", "UTC +12" },
                    { new Guid("830ac697-a556-4c3a-8e2a-f09da3b37473"), "PST", "North America", "Pacific Standard Time", "UTC -8" },
                    { new Guid("848e32fe-718a-41d4-b016-3b1f85cb40d8"), "PET", "South America", "Peru Time", "UTC -5" },
                    { new Guid("854f3bf9-99a9-472c-a77f-2eab3b27ed90"), "YEKT", "Asia", "Yekaterinburg Time", "UTC +5" },
                    { new Guid("862339ae-c7c0-4c56-b53a-05c59cfe4b3e"), "CDT", "North America", "Central Daylight Time", "UTC -5" },
                    { new Guid("86ff2679-c34f-4218-8efe-564018fe5b7c"), "UYT", "South America", "Uruguay Time", "UTC -3" },
                    { new Guid("879faab3-1e4a-400c-8772-ac0671308cba"), "VLAST", "Asia", "Vladivostok Summer Time", "UTC +11" },
                    { new Guid("88c780d0-07c4-4982-8f0a-abbc7ecf86da"), "CST", "Caribbean", "Cuba Standard Time", "UTC -5" },
                    { new Guid("917dde7b-8381-48d5-8e42-a27db129d9c8"), "GET", "Asia, Europe", "Georgia Standard Time", "UTC +4" },
                    { new Guid("920eec6f-c5dd-44c7-9174-2033197d3eab"), "SYOT", "Antarctica", "Syowa Time", "UTC +3" },
                    { new Guid("94e9b535-47a2-4556-9d37-2d5aefa2d3e0"), "NOVT", "Asia", "Novosibirsk Time", "UTC +7" },
                    { new Guid("96918220-718a-4a0e-8e9d-c221aeb5c8fc"), "SAMT", "Europe", "Samara Time", "UTC +4" },
                    { new Guid("987a29f0-6260-4750-98e7-78abc89ad1ec"), "MT", "North America", "Mountain Time", "UTC -7:00 / -6:00" },
                    { new Guid("9bb3d33b-38f4-4fe4-baa7-17b80c877ac8"), "HKT", "Asia", "Hong Kong Time", "UTC +8" },
                    { new Guid("9d2c9306-412c-495c-ae94-45b7c65cb51c"), "WFT", "Pacific", "Wallis and Futuna Time", "UTC +12" },
                    { new Guid("9e42fc8a-db14-4a71-909d-3af3527e2f22"), "EDT", "North America, Caribbean", "Eastern Daylight Time", "UTC -4" },
                    { new Guid("9e53edff-66c7-42eb-846c-6b392b2aeff9"), "FNT", "South America", "Fernando de Noronha Time", "UTC -2" },
                    { new Guid("9ee166a6-a27f-4df4-995a-41acaeba1fcc"), "PST", "Pacific", "Pitcairn Standard Time", "UTC -8" },
                    { new Guid("9f640929-e6f1-4489-ad99-51d5dd039938"), "ADT", "Asia", "Arabia Daylight Time", "UTC +4" },
                    { new Guid("a0e8bb27-eb2e-4d94-a91a-22e91d31dcc9"), "ET", "North America, Caribbean", "Eastern Time", "UTC -5:00 / -4:00" },
                    { new Guid("a211cefc-8281-4e74-a2ca-ee035a3e24e6"), "EGST", "North America", "Eastern Greenland Summer Time", "UTC +0" },
                    { new Guid("a351b929-4500-42ea-afb7-e139f6d80157"), "GALT", "Pacific", "Galapagos Time", "UTC -6" },
                    { new Guid("a3ee268d-a1a6-463e-9938-8f1c6577004e"), "SRET", "Asia", "Srednekolymsk Time", "UTC +11" },
                    { new Guid("a4427d51-b472-4b3e-be91-58ba79d77b31"), "WGST", "North America", "Western Greenland Summer Time", "UTC -2" },
                    { new Guid("a4fd4626-fecd-4a3a-84e6-2c48aaf8e6ef"), "AKST", "North America", "Alaska Standard Time", "UTC -9" },
                    { new Guid("a58f21aa-a19b-4c8f-9a18-4be2dba11c44"), "EET", "Europe, Asia, Africa", "Eastern European Time", "UTC +2" },
                    { new Guid("a622f881-fd89-41f2-ac29-37a53c26696d"), "DAVT", "Antarctica", "Davis Time", "UTC +7" },
                    { new Guid("a6c5a22a-f9e0-4e96-9c4c-e6f3ae18d7a5"), "GMT", "Europe, Africa, North America, Antarctica", "Greenwich Mean Time", "UTC +0" },
                    { new Guid("a862514a-b553-4821-a5db-9a4c57809427"), "TJT", "Asia", "Tajikistan Time", "UTC +5" },
                    { new Guid("a8a9123e-1090-4027-ba00-0b01426076b1"), "ART", "Antarctica, South America", "Argentina Time", "UTC -3" },
                    { new Guid("a8e1f397-4256-4516-b958-c9547f21942a"), "ADT", "North America, Atlantic", "Atlantic Daylight Time", "UTC -3" },
                    { new Guid("a9b8e38b-4ea6-4fff-a0fd-0dc417d1e628"), "AMT", "Asia", "Armenia Time", "UTC +4" },
                    { new Guid("ae85faa2-d6e5-4c73-8d68-ddf40a7e1f3b"), "FET", "Europe", "Further-Eastern European Time", "UTC +3" },
                    { new Guid("aea8f75e-8e40-4d05-bca4-26a985476aa8"), "OMSST", "Asia", "Omsk Summer Time", "UTC +7" },
                    { new Guid("aeac3eee-4f19-4e9a-b5aa-9f6ae4aff279"), "AKDT", "North America", "Alaska Daylight Time", "UTC -8" },
                    { new Guid("b04fd3d1-d9f8-4888-b9a6-5a06c69224e8"), "IRKT", "Asia", "Irkutsk Time", "UTC +8" },
                    { new Guid("b22fd354-18f4-4098-8bd4-8742b193fb3d"), "MVT", "Asia", "Maldives Time", "UTC +5" },
                    { new Guid("b3c81976-d832-48c4-ae18-303ee940717c"), "CEST", "Europe, Antarctica", "Central European Summer Time", "UTC +2" },
                    { new Guid("b40b5397-e362-453f-96e6-d0fbe49cb180"), "MSK", "Europe, Asia", "Moscow Standard Time", "UTC +3" },
                    { new Guid("b4f15efb-bdee-411e-b524-556675953782"), "AWST", "Australia", "Australian Western Standard Time", "UTC +8" },
                    { new Guid("b5e25510-5950-479c-adce-c7b10062b7f8"), "CST", "Asia", "China Standard Time", "UTC +8" },
                    { new Guid("b786c253-b80d-421d-9abd-3b5ebcb6e2e6"), "A", "Military", "Alfa Time Zone", "UTC +1" },
                    { new Guid("b7b1a65f-4e54-4ea2-ad89-d67f181f936e"), "NOVST", "Asia", "Novosibirsk Summer Time", "UTC +7" },
                    { new Guid("b7b2b526-2174-4db9-9c8e-f2855c3f5ef7"), "WET", "Europe, Africa", "Western European Time", "UTC +0" },
                    { new Guid("b9444241-1d62-4984-9202-8d85e285d8b4"), "COT", "South America", "Colombia Time", "UTC -5" },
                    { new Guid("b98d2d7d-8ebf-4b26-9ed8-62f9badc900e"), "FKST", "South America", "Falkland Islands Summer Time", "UTC -3" },
                    { new Guid("be2c4ec2-e953-4ef7-a273-749734572ae8"), "MDT", "North America", "Mountain Daylight Time", "UTC -6" },
                    { new Guid("bea3fc4e-c3f2-4227-a881-1aa5a813b2c9"), "Q", "Military", "Quebec Time Zone", "UTC -4" },
                    { new Guid("c061c54d-2eb9-4769-8e54-06503345ff4d"), "KUYT", "Europe", "Kuybyshev Time", "UTC +4" },
                    { new Guid("c346ec45-7d95-45a4-b9f7-66c7140504a2"), "BST", "Europe", "British Summer Time", "UTC +1" },
                    { new Guid("c3a5db79-4c99-4540-92b8-0bcfbcee04c1"), "S", "Military", "Sierra Time Zone", "UTC -6" },
                    { new Guid("c4c9b50c-baa5-4a97-ad09-cac419c9fb99"), "CVT", "Africa", "Cape Verde Time", "UTC -1" },
                    { new Guid("c5215cce-4dd6-410b-9d55-50b7c09afb46"), "P", "Military", "Papa Time Zone", "UTC -3" },
                    { new Guid("cbacde81-916c-404a-950e-de35650d74a4"), "MSD", "Europe", "Moscow Daylight Time", "UTC +4" },
                    { new Guid("cc40ee64-544d-414f-b0f3-b1d181be09ab"), "LINT", "Pacific", "Line Islands Time", "UTC +14" },
                    { new Guid("ce6ef11b-0e60-43bb-9bc8-2fadc447e3ec"), "PDT", "North America", "Pacific Daylight Time", "UTC -7" },
                    { new Guid("cec3e0de-8a38-4e26-b478-445d516d9a73"), "CCT", "Indian Ocean", "Cocos Islands Time", "UTC +6:30" },
                    { new Guid("d141b0b1-65fc-442b-ba6e-b80d7f618bd0"), "NST", "North America", "Newfoundland Standard Time", "UTC -3:30" },
                    { new Guid("d1651ff0-48af-419e-b0ba-88d40f2b457b"), "TOT", "Pacific", "Tonga Time", "UTC +13" },
                    { new Guid("d184d320-1993-4357-b215-ae80cadafedc"), "SAKT", "Asia", "Sakhalin Time", "UTC +11" },
                    { new Guid("d4700e1c-e224-42e2-99e9-bcd6293c8a9f"), "ORAT", "Asia", "Oral Time", "UTC +5" },
                    { new Guid("d4bcb4c5-9175-496a-9a58-e2cf376d7228"), "IST", "Asia", "Israel Standard Time", "UTC +2" },
                    { new Guid("d4def4fc-3f52-4aeb-8676-0b96e8e3e013"), "WT", "Africa", "Western Sahara Standard Time", "UTC +0" },
                    { new Guid("d5818744-fc19-447d-b361-982046130562"), "QYZT", "Asia", "Qyzylorda Time", "UTC +6" },
                    { new Guid("d620a8c2-130e-4fb7-91b7-8379b7af4acb"), "HOVT", "Asia", "Hovd Time", "UTC +7" },
                    { new Guid("d8e6b781-a3fd-474b-b501-9d2a523175d1"), "ACT", "Australia", "Australian Central Time", "UTC +9:30 / +10:30" },
                    { new Guid("d9b59e1a-825f-4354-975a-6e87c357d918"), "IRDT", "Asia", "Iran Daylight Time", "UTC +4:30" },
                    { new Guid("dc6a5e51-1a42-4d04-8dfd-8c5400b0c9fc"), "PKT", "Asia", "Pakistan Standard Time", "UTC +5" },
                    { new Guid("ddbd4ed4-027f-4c18-aa50-7a7c82a91010"), "RET", "Africa", "Reunion Time", "UTC +4" },
                    { new Guid("de19bdbc-ce80-4732-ba36-bf3cd4162548"), "FKT", "South America", "Falkland Island Time", "UTC -4" },
                    { new Guid("df4c18f6-bccc-4421-8240-a7d6e2249e0f"), "NCT", "Pacific", "New Caledonia Time", "UTC +11" },
                    { new Guid("df5c64e6-330c-44bc-854f-a5c481808b11"), "MHT", "Pacific", "Marshall Islands Time", "UTC +12" },
                    { new Guid("e0b9df06-e1fb-4a96-b1b7-6c98476928b4"), "CXT", "Australia", "Christmas Island Time", "UTC +7" },
                    { new Guid("e230b6b2-8226-4959-aede-95dbeede2a96"), "NPT", "Asia", "Nepal Time", "UTC +5:45" },
                    { new Guid("e58cb1ad-d3b7-4c0d-b76b-3bb792974c85"), "BNT", "Asia", "Brunei Darussalam Time", "UTC +8" },
                    { new Guid("e72ff7cd-ea70-48e2-a2a2-3be3270fa79c"), "IRKST", "Asia", "Irkutsk Summer Time", "UTC +9" },
                    { new Guid("e75cfa17-0c71-4805-96f1-cbeb8b8fd81e"), "SAST", "Africa", "South Africa Standard Time", "UTC +2" },
                    { new Guid("e8d9c19c-750a-4da3-ac8a-5597add09aee"), "PHT", "Asia", "Philippine Time", "UTC +8" },
                    { new Guid("e8f3b966-2e7c-4e51-b435-c381fd0f8df2"), "AEDT", "Australia", "Australian Eastern Daylight Time", "UTC +11" },
                    { new Guid("e9d9d988-5f3f-4798-a848-1f0a7b6c513e"), "AMT", "South America", "Amazon Time", "UTC -4" },
                    { new Guid("eaf56776-9531-4248-8866-7212b87bdc29"), "TRT", "Asia, Europe", "Turkey Time", "UTC +3" },
                    { new Guid("eb0f5fdd-8e66-4b9c-8e1c-4c3a1de384bd"), "HDT", "North America", "Hawaii-Aleutian Daylight Time", "UTC -9" },
                    { new Guid("ec43692f-daeb-4cae-a48b-e55250cc975b"), "WEST", "Europe, Africa", "Western European Summer Time", "UTC +1" },
                    { new Guid("ec911209-9b74-42ff-bbaf-ea756c416231"), "UYST", "South America", "Uruguay Summer Time", "UTC -2" },
                    { new Guid("ecd5ab86-0be9-413c-903b-5d30705ea002"), "KGT", "Asia", "Kyrgyzstan Time", "UTC +6" },
                    { new Guid("edb88a4a-5589-4551-9b14-90746f5b6dd8"), "AQTT", "Asia", "Aqtobe Time", "UTC +5" },
                    { new Guid("efd65f4e-99a9-432a-9d1c-359ac2cde319"), "PYT", "Asia", "Pyongyang Time", "UTC +8:30" },
                    { new Guid("f0d4788b-e840-4831-af94-042c32189d22"), "UTC", "Worldwide", "Coordinated Universal Time", "UTC" },
                    { new Guid("f18e2de3-c24f-4a70-8281-c84422b6900e"), "FJST", "Pacific", "Fiji Summer Time", "UTC +13" },
                    { new Guid("f1f40e72-86af-4826-8cf5-0b90a5147f41"), "MMT", "Asia", "Myanmar Time", "UTC +6:30" },
                    { new Guid("f2ccb60b-8bbd-4944-a654-dc426a24bdf4"), "BRT", "South America", "Brasília Time", "UTC -3" },
                    { new Guid("f2fe2348-3992-4091-8a1d-43b9f6612389"), "GFT", "South America", "French Guiana Time", "UTC -3" },
                    { new Guid("f4a4db44-cbcb-489d-87ae-5f69de99ed5c"), "GAMT", "Pacific", "Gambier Time", "UTC -9" },
                    { new Guid("f4b65d36-0e70-4b49-a0fb-b2f7fa732f96"), "T", "Military", "Tango Time Zone", "UTC -7" },
                    { new Guid("f63f11fd-fad0-4809-96e6-718bf51d0344"), "PGT", "Pacific", "Papua New Guinea Time", "UTC +10" },
                    { new Guid("f6748d4f-410d-4ebf-9825-8e35763858c7"), "MUT", "Africa", "Mauritius Time", "UTC +4" },
                    { new Guid("f7c27c4f-d524-4082-ba5b-758d068024d3"), "NZDT", "Pacific, Antarctica", "New Zealand Daylight Time", "UTC +13" },
                    { new Guid("f81f29f2-f357-4bfb-8998-b9f4f4830216"), "EASST", "Pacific", "Easter Island Summer Time", "UTC -5" },
                    { new Guid("f83003b3-3300-4065-ab60-73cf3955aa29"), "MYT", "Asia", "Malaysia Time", "UTC +8" },
                    { new Guid("f88d20be-e9c5-4c07-bbb6-d804763acc0a"), "NRT", "Pacific", "Nauru Time", "UTC +12" },
                    { new Guid("f8c0a875-5745-480e-88b8-52ae1036ab66"), "CST", "North America, Central America", "Central Standard Time", "UTC -6" },
                    { new Guid("fa0c2a38-0d90-4a19-aced-ea89c4e73c57"), "NDT", "North America", "Newfoundland Daylight Time", "UTC -2:30" },
                    { new Guid("fbf8e4ae-f4f0-4871-9a2b-072adaad279e"), "CT", "North America", "Central Time", "UTC -6:00 / -5:00" },
                    { new Guid("fc26bef0-c2f1-4668-bbde-511ecaa30eb5"), "PETT", "Asia", "Kamchatka Time", "UTC +12" },
                    { new Guid("fd0d5a69-6860-4569-a58a-aa1f5859fd78"), "ALMT", "Asia", "Alma-Ata Time", "UTC +6" },
                    { new Guid("fd186088-55b3-416a-a77c-e86981aa0f25"), "I", "Military", "India Time Zone", "UTC +9" }
                });

            // Six urgencies. The (short) casts match the smallint ID, and the m suffix makes each
            // cost a decimal, as the decimal(10,2) column expects. As ID rises from 1 to 6,
            // Priority falls from 5 to 0 and SLAHours from 96 to 6.
            migrationBuilder.InsertData(
                table: "Urgency",
                columns: new[] { "ID", "EscalationCost", "Priority", "SLAHours" },
                values: new object[,]
                {
                    { (short)1, 50m, 5, 96 },
                    { (short)2, 100m, 4, 72 },
                    { (short)3, 250m, 3, 48 },
                    { (short)4, 500m, 2, 24 },
                    { (short)5, 1000m, 1, 12 },
                    { (short)6, 1500m, 0, 6 }
                });

            // Indexes the StateCode foreign key, so a State delete finds its cascading addresses
            // by seek instead of scanning Address.
            migrationBuilder.CreateIndex(
                name: "IX_Address_StateCode",
                table: "Address",
                column: "StateCode");

            // Unique over every row, with no filter, so a level keeps its Sequence slot for as
            // long as the row exists.
            migrationBuilder.CreateIndex(
                name: "IX_AnalystLevel_Sequence",
                table: "AnalystLevel",
                column: "Sequence",
                unique: true);

            // Unique only among rows with DeletedByID null. If phase A at Sequence 3 gets a
            // DeletedByID, a new phase may take Sequence 3, but two live phases at 3 still fail.
            // The bracketed filter text is sent to SQL Server as written.
            migrationBuilder.CreateIndex(
                name: "IX_AnalystPhase_Sequence",
                table: "AnalystPhase",
                column: "Sequence",
                unique: true,
                filter: "[DeletedByID] Is Null");

            // Non-unique and filtered to rows with DeletedByID null, with keys in the order
            // ApplicationID, EnvironmentID, CustomerID, Secret. SQL Server can seek on it when a
            // query fixes ApplicationID, and it uses a filtered index only when the query's
            // predicate implies the filter.
            migrationBuilder.CreateIndex(
                name: "IX_ApiKey_ApplicationID_EnvironmentID_CustomerID_Secret",
                table: "ApiKey",
                columns: new[] { "ApplicationID", "EnvironmentID", "CustomerID", "Secret" },
                filter: "DeletedByID Is Null");

            // Plain index on CustomerID. It also serves the cascade added at the end of Up,
            // letting a customer delete find that customer's API keys without a scan.
            migrationBuilder.CreateIndex(
                name: "IX_ApiKey_CustomerID",
                table: "ApiKey",
                column: "CustomerID");

            migrationBuilder.CreateIndex(
                name: "IX_ApiKey_EnvironmentID",
                table: "ApiKey",
                column: "EnvironmentID");

            // Filters on DeletedDate because ApiSession has no DeletedByID. Only sessions with no
            // DeletedDate are in the index.
            migrationBuilder.CreateIndex(
                name: "IX_ApiSession_ApiKeyID",
                table: "ApiSession",
                column: "ApiKeyID",
                filter: "DeletedDate Is Null");

            // Filtered to live applications and carrying Name as an included column, so listing a
            // customer's application names can be answered from the index alone.
            migrationBuilder.CreateIndex(
                name: "IX_Application_CustomerID",
                table: "Application",
                column: "CustomerID",
                filter: "DeletedByID Is Null")
                .Annotation("SqlServer:Include", new[] { "Name" });

            // This index and the next three cover the role and user foreign key columns of the
            // claim, login and token tables, so checks against ApplicationRole or Identity seek
            // instead of scan.
            migrationBuilder.CreateIndex(
                name: "IX_ApplicationRoleClaim_RoleId",
                table: "ApplicationRoleClaim",
                column: "RoleId");

            migrationBuilder.CreateIndex(
                name: "IX_ApplicationUserClaim_UserId",
                table: "ApplicationUserClaim",
                column: "UserId");

            migrationBuilder.CreateIndex(
                name: "IX_ApplicationUserLogin_UserId",
                table: "ApplicationUserLogin",
                column: "UserId");

            migrationBuilder.CreateIndex(
                name: "IX_ApplicationUserToken_UserId",
                table: "ApplicationUserToken",
                column: "UserId");

            // Supports the deferred BlobContainer-to-Customer key and lookups of a customer's
            // containers.
            migrationBuilder.CreateIndex(
                name: "IX_BlobContainer_CustomerID",
                table: "BlobContainer",
                column: "CustomerID");

            // Indexes the owner reference that is added as the last foreign key of Up. It is not
            // unique, so one identity may own several customers.
            migrationBuilder.CreateIndex(
                name: "IX_Customer_AccountOwnerUserID",
                table: "Customer",
                column: "AccountOwnerUserID");

            // Unique but filtered to non-null AddressID. Many customers can have a null AddressID
            // without colliding, while two customers with the same non-null AddressID fail.
            migrationBuilder.CreateIndex(
                name: "IX_Customer_AddressID",
                table: "Customer",
                column: "AddressID",
                unique: true,
                filter: "[AddressID] IS NOT NULL");

            // Non-unique lookup by checkout session that includes AddressID. A query by session
            // that needs only the address key is answered without reading the Customer row.
            migrationBuilder.CreateIndex(
                name: "IX_Customer_StripeCheckoutSessionId",
                table: "Customer",
                column: "StripeCheckoutSessionId")
                .Annotation("SqlServer:Include", new[] { "AddressID" });

            // This index and the three after it cover the foreign key columns of CustomerContact
            // and EnterpriseContact, so deletes of their principals, including the cascading ones,
            // can find dependent contacts by seek.
            migrationBuilder.CreateIndex(
                name: "IX_CustomerContact_CustomerID",
                table: "CustomerContact",
                column: "CustomerID");

            migrationBuilder.CreateIndex(
                name: "IX_CustomerContact_HelpID",
                table: "CustomerContact",
                column: "HelpID");

            migrationBuilder.CreateIndex(
                name: "IX_CustomerContact_StatusID",
                table: "CustomerContact",
                column: "StatusID");

            migrationBuilder.CreateIndex(
                name: "IX_EnterpriseContact_CustomerID",
                table: "EnterpriseContact",
                column: "CustomerID");

            migrationBuilder.CreateIndex(
                name: "IX_EnterpriseContact_DeveloperCountID",
                table: "EnterpriseContact",
                column: "DeveloperCountID");

            migrationBuilder.CreateIndex(
                name: "IX_EnterpriseContact_HelpID",
                table: "EnterpriseContact",
                column: "HelpID");

            migrationBuilder.CreateIndex(
                name: "IX_EnterpriseContact_StatusID",
                table: "EnterpriseContact",
                column: "StatusID");

            migrationBuilder.CreateIndex(
                name: "IX_Environment_CustomerID",
                table: "Environment",
                column: "CustomerID");

            // Indexes on AnalystLevelID, CustomerID, ManagerID and TimezoneID serve the matching
            // foreign keys of Identity; the ManagerID one also serves finding all identities that
            // report to a given manager.
            migrationBuilder.CreateIndex(
                name: "IX_Identity_AnalystLevelID",
                table: "Identity",
                column: "AnalystLevelID");

            migrationBuilder.CreateIndex(
                name: "IX_Identity_CustomerID",
                table: "Identity",
                column: "CustomerID");

            // IsManager is a nullable bit, so this index has at most three distinct key values:
            // true, false and null.
            migrationBuilder.CreateIndex(
                name: "IX_Identity_IsManager",
                table: "Identity",
                column: "IsManager");

            migrationBuilder.CreateIndex(
                name: "IX_Identity_ManagerID",
                table: "Identity",
                column: "ManagerID");

            migrationBuilder.CreateIndex(
                name: "IX_Identity_TimezoneID",
                table: "Identity",
                column: "TimezoneID");

            // Index on ReleaseDate alone, separate from the two foreign key indexes on Issue, for
            // range queries by release date.
            migrationBuilder.CreateIndex(
                name: "IX_Issue_ReleaseDate",
                table: "Issue",
                column: "ReleaseDate");

            migrationBuilder.CreateIndex(
                name: "IX_Issue_TraceAnalysisID",
                table: "Issue",
                column: "TraceAnalysisID");

            migrationBuilder.CreateIndex(
                name: "IX_Issue_TraceFileID",
                table: "Issue",
                column: "TraceFileID");

            // Not unique, unlike the Sequence index on AnalystLevel. It includes Knowledge,
            // Minimum, Maximum and Message, so a read by Sequence gets all of them from the index.
            migrationBuilder.CreateIndex(
                name: "IX_KnowledgeMilestone_Sequence",
                table: "KnowledgeMilestone",
                column: "Sequence")
                .Annotation("SqlServer:Include", new[] { "Knowledge", "Minimum", "Maximum", "Message" });

            migrationBuilder.CreateIndex(
                name: "IX_Machine_CustomerID",
                table: "Machine",
                column: "CustomerID");

            migrationBuilder.CreateIndex(
                name: "IX_ProblemDescription_CustomerID",
                table: "ProblemDescription",
                column: "CustomerID");

            migrationBuilder.CreateIndex(
                name: "IX_ProblemDescription_DefaultUrgencyID",
                table: "ProblemDescription",
                column: "DefaultUrgencyID");

            migrationBuilder.CreateIndex(
                name: "IX_ProblemDescription_ReproducibilityID",
                table: "ProblemDescription",
                column: "ReproducibilityID");

            migrationBuilder.CreateIndex(
                name: "IX_ProblemDescription_UserID",
                table: "ProblemDescription",
                column: "UserID");

            // Filtered with the lowercase "is null", which SQL Server reads the same as "IS NULL".
            // It covers only profilers whose DeletedByID is unset.
            migrationBuilder.CreateIndex(
                name: "IX_Profiler_ApiKeyID",
                table: "Profiler",
                column: "ApiKeyID",
                filter: "DeletedByID is null");

            // This index and the next three cover the remaining Profiler foreign keys, including
            // the three cascading configuration links, so a configuration delete finds its
            // profilers by seek.
            migrationBuilder.CreateIndex(
                name: "IX_Profiler_CPUConfigurationID",
                table: "Profiler",
                column: "CPUConfigurationID");

            migrationBuilder.CreateIndex(
                name: "IX_Profiler_CustomerID",
                table: "Profiler",
                column: "CustomerID");

            migrationBuilder.CreateIndex(
                name: "IX_Profiler_DefaultConfigurationID",
                table: "Profiler",
                column: "DefaultConfigurationID");

            migrationBuilder.CreateIndex(
                name: "IX_Profiler_MemoryConfigurationID",
                table: "Profiler",
                column: "MemoryConfigurationID");

            // SubmissionDate comes first: a filter on SubmissionDate, or on both columns, can
            // seek, while a filter on DeploymentDate alone cannot use the index for a seek.
            migrationBuilder.CreateIndex(
                name: "IX_PullRequest_SubmissionDate_DeploymentDate",
                table: "PullRequest",
                columns: new[] { "SubmissionDate", "DeploymentDate" });

            migrationBuilder.CreateIndex(
                name: "IX_PullRequest_TraceFileID",
                table: "PullRequest",
                column: "TraceFileID");

            migrationBuilder.CreateIndex(
                name: "IX_TraceAnalysis_AnalysisPhaseID",
                table: "TraceAnalysis",
                column: "AnalysisPhaseID");

            migrationBuilder.CreateIndex(
                name: "IX_TraceAnalysis_AnalystID",
                table: "TraceAnalysis",
                column: "AnalystID");

            migrationBuilder.CreateIndex(
                name: "IX_TraceAnalysis_TraceFileID",
                table: "TraceAnalysis",
                column: "TraceFileID");

            migrationBuilder.CreateIndex(
                name: "IX_TraceEscalation_TraceID",
                table: "TraceEscalation",
                column: "TraceID");

            migrationBuilder.CreateIndex(
                name: "IX_TraceEscalation_UrgencyID",
                table: "TraceEscalation",
                column: "UrgencyID");

            // This index and the six after it cover every TraceFile foreign key column, so
            // deleting any referenced row checks for trace files by seek before the no-action rule
            // rejects or allows it.
            migrationBuilder.CreateIndex(
                name: "IX_TraceFile_ApiKeyID",
                table: "TraceFile",
                column: "ApiKeyID");

            migrationBuilder.CreateIndex(
                name: "IX_TraceFile_BlobContainerID",
                table: "TraceFile",
                column: "BlobContainerID");

            migrationBuilder.CreateIndex(
                name: "IX_TraceFile_CustomerID",
                table: "TraceFile",
                column: "CustomerID");

            migrationBuilder.CreateIndex(
                name: "IX_TraceFile_DefaultUrgencyID",
                table: "TraceFile",
                column: "DefaultUrgencyID");

            migrationBuilder.CreateIndex(
                name: "IX_TraceFile_MachineID",
                table: "TraceFile",
                column: "MachineID");

            migrationBuilder.CreateIndex(
                name: "IX_TraceFile_OwnerID",
                table: "TraceFile",
                column: "OwnerID");

            migrationBuilder.CreateIndex(
                name: "IX_TraceFile_ProfilerID",
                table: "TraceFile",
                column: "ProfilerID");

            migrationBuilder.CreateIndex(
                name: "IX_TraceOwnershipChain_AnalystID",
                table: "TraceOwnershipChain",
                column: "AnalystID");

            // Enforces one entry per Sequence within a trace file's ownership chain. The order of
            // columns lets it also serve lookups by TraceFileID alone.
            migrationBuilder.CreateIndex(
                name: "IX_TraceOwnershipChain_TraceFileID_Sequence",
                table: "TraceOwnershipChain",
                columns: new[] { "TraceFileID", "Sequence" },
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_TraceOwnershipChain_TraceFileID",
                table: "TraceOwnershipChain",
                column: "TraceFileID");

            migrationBuilder.CreateIndex(
                name: "IX_UserKnowledgeMilestone_KnowledgeMilestoneID",
                table: "UserKnowledgeMilestone",
                column: "KnowledgeMilestoneID");

            // UserId already leads the composite primary key, so only RoleId needs its own index
            // for lookups and cascades from the role side.
            migrationBuilder.CreateIndex(
                name: "IX_UserRole_RoleId",
                table: "UserRole",
                column: "RoleId");

            // These keys are added only now because ApiKey, Application, the user claim, login and
            // token tables, BlobContainer and Customer were each created before the table they
            // reference. Inline keys would have pointed at tables that did not exist yet.
            migrationBuilder.AddForeignKey(
                name: "FK_ApiKey_Application_ApplicationID",
                table: "ApiKey",
                column: "ApplicationID",
                principalTable: "Application",
                principalColumn: "ID");

            // The only cascade among these deferred keys. Deleting a customer deletes its API keys
            // and, through ApiSession's cascade, their sessions. The delete is still rejected
            // while no-action references remain, such as applications, environments, profilers or
            // trace files tied to the customer or its keys.
            migrationBuilder.AddForeignKey(
                name: "FK_ApiKey_Customer_CustomerID",
                table: "ApiKey",
                column: "CustomerID",
                principalTable: "Customer",
                principalColumn: "ID",
                onDelete: ReferentialAction.Cascade);

            // No action: an environment used by any API key cannot be deleted, and every API key
            // must name an existing environment.
            migrationBuilder.AddForeignKey(
                name: "FK_ApiKey_Environment_EnvironmentID",
                table: "ApiKey",
                column: "EnvironmentID",
                principalTable: "Environment",
                principalColumn: "ID");

            // No action toward Customer, added here because Application was created before
            // Customer.
            migrationBuilder.AddForeignKey(
                name: "FK_Application_Customer_CustomerID",
                table: "Application",
                column: "CustomerID",
                principalTable: "Customer",
                principalColumn: "ID");

            // No action toward Identity, like the login and token keys below. An identity with
            // claims, logins or tokens cannot be deleted until those rows are removed.
            migrationBuilder.AddForeignKey(
                name: "FK_ApplicationUserClaim_Identity_UserId",
                table: "ApplicationUserClaim",
                column: "UserId",
                principalTable: "Identity",
                principalColumn: "Id");

            migrationBuilder.AddForeignKey(
                name: "FK_ApplicationUserLogin_Identity_UserId",
                table: "ApplicationUserLogin",
                column: "UserId",
                principalTable: "Identity",
                principalColumn: "Id");

            migrationBuilder.AddForeignKey(
                name: "FK_ApplicationUserToken_Identity_UserId",
                table: "ApplicationUserToken",
                column: "UserId",
                principalTable: "Identity",
                principalColumn: "Id");

            migrationBuilder.AddForeignKey(
                name: "FK_BlobContainer_Customer_CustomerID",
                table: "BlobContainer",
                column: "CustomerID",
                principalTable: "Customer",
                principalColumn: "ID");

            // Completes the Customer-Identity cycle and is added last because Customer is created
            // before Identity. Down does not drop this key explicitly, since dropping Customer
            // removes it along with the table.
            migrationBuilder.AddForeignKey(
                name: "FK_Customer_Identity_AccountOwnerUserID",
                table: "Customer",
                column: "AccountOwnerUserID",
                principalTable: "Identity",
                principalColumn: "Id");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping this key first lets State be dropped before Address further down. Without
            // it, dropping State would fail while Address still references it.
            migrationBuilder.DropForeignKey(
                name: "FK_Address_State_StateCode",
                table: "Address");

            // Identity.CustomerID would keep Customer from being dropped before Identity, so
            // removing it breaks the Customer-Identity cycle. The opposite key,
            // Customer.AccountOwnerUserID, disappears when Customer is dropped.
            migrationBuilder.DropForeignKey(
                name: "FK_Identity_Customer_CustomerID",
                table: "Identity");

            // Tables are dropped dependents first. ApiSession through UserRole are tables that no
            // other table points at, and each DropTable removes that table's own indexes and
            // foreign keys, which frees the tables they referenced.
            migrationBuilder.DropTable(
                name: "ApiSession");

            migrationBuilder.DropTable(
                name: "ApplicationRoleClaim");

            migrationBuilder.DropTable(
                name: "ApplicationUserClaim");

            migrationBuilder.DropTable(
                name: "ApplicationUserLogin");

            migrationBuilder.DropTable(
                name: "ApplicationUserToken");

            migrationBuilder.DropTable(
                name: "CustomerContact");

            migrationBuilder.DropTable(
                name: "EnterpriseContact");

            migrationBuilder.DropTable(
                name: "Issue");

            migrationBuilder.DropTable(
                name: "ProblemDescription");

            migrationBuilder.DropTable(
                name: "PullRequest");

            migrationBuilder.DropTable(
                name: "TraceEscalation");

            migrationBuilder.DropTable(
                name: "TraceOwnershipChain");

            migrationBuilder.DropTable(
                name: "UserKnowledgeMilestone");

            migrationBuilder.DropTable(
                name: "UserRole");

            // ContactHelp, ContactStatus, DeveloperCount and EnterpriseHelp can go now, because
            // CustomerContact and EnterpriseContact, their only dependents, are already dropped.
            migrationBuilder.DropTable(
                name: "ContactHelp");

            migrationBuilder.DropTable(
                name: "ContactStatus");

            migrationBuilder.DropTable(
                name: "DeveloperCount");

            migrationBuilder.DropTable(
                name: "EnterpriseHelp");

            // TraceAnalysis can go once Issue is gone. It still references TraceFile and
            // AnalystPhase, so it must be dropped before both.
            migrationBuilder.DropTable(
                name: "TraceAnalysis");

            migrationBuilder.DropTable(
                name: "Reproducibility");

            // KnowledgeMilestone's only dependent, UserKnowledgeMilestone, was dropped above.
            // ApplicationRole likewise follows UserRole and ApplicationRoleClaim.
            migrationBuilder.DropTable(
                name: "KnowledgeMilestone");

            migrationBuilder.DropTable(
                name: "ApplicationRole");

            migrationBuilder.DropTable(
                name: "AnalystPhase");

            // TraceFile follows all five tables that referenced it: Issue, PullRequest,
            // TraceEscalation, TraceOwnershipChain and TraceAnalysis. It precedes BlobContainer,
            // Machine, Profiler, Urgency and ApiKey, which it references.
            migrationBuilder.DropTable(
                name: "TraceFile");

            migrationBuilder.DropTable(
                name: "BlobContainer");

            migrationBuilder.DropTable(
                name: "Machine");

            // Profiler is dropped before ApiKey and the three configuration tables it references.
            migrationBuilder.DropTable(
                name: "Profiler");

            migrationBuilder.DropTable(
                name: "Urgency");

            // ApiKey is dropped before Application and Environment because it references both, and
            // its sessions were removed with ApiSession at the start.
            migrationBuilder.DropTable(
                name: "ApiKey");

            migrationBuilder.DropTable(
                name: "ProfilerCPUConfiguration");

            migrationBuilder.DropTable(
                name: "ProfilerDefaultConfiguration");

            migrationBuilder.DropTable(
                name: "ProfilerMemoryConfiguration");

            migrationBuilder.DropTable(
                name: "Application");

            migrationBuilder.DropTable(
                name: "Environment");

            // State can precede Address only because FK_Address_State_StateCode was removed at the
            // start of Down.
            migrationBuilder.DropTable(
                name: "State");

            // Dropping Customer also removes FK_Customer_Address_AddressID and
            // FK_Customer_Identity_AccountOwnerUserID, which lets Address and Identity be dropped
            // after it.
            migrationBuilder.DropTable(
                name: "Customer");

            migrationBuilder.DropTable(
                name: "Address");

            // Identity goes after every table that referenced it, and its self-reference goes with
            // it. AnalystLevel and Timezone, which it references, are dropped last.
            migrationBuilder.DropTable(
                name: "Identity");

            migrationBuilder.DropTable(
                name: "AnalystLevel");

            migrationBuilder.DropTable(
                name: "Timezone");

        }
    }
}
