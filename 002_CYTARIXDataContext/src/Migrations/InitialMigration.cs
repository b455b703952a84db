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
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The two foreign-key drops break dependency cycles that table order alone cannot
            // resolve: Address references State and Identity references Customer, yet Customer and
            // Address are dropped before State's dependents finish and Identity outlives Customer.
            // Without them, dropping State or Customer fails while the referencing table still
            // exists.
            migrationBuilder.DropForeignKey(
                name: "FK_Address_State_StateCode",
                table: "Address");

            migrationBuilder.DropForeignKey(
                name: "FK_Identity_Customer_CustomerID",
                table: "Identity");

            // Dependent tables are dropped before the tables they reference, so each DropTable
            // runs only after every table pointing at it is gone. Moving a lookup or parent table
            // earlier makes SQL Server reject the drop on a live foreign key.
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

            // UserRole references both ApplicationRole and the user table, so it must go before
            // ApplicationRole and Identity.
            migrationBuilder.DropTable(
                name: "UserRole");

            migrationBuilder.DropTable(
                name: "ContactHelp");

            migrationBuilder.DropTable(
                name: "ContactStatus");

            migrationBuilder.DropTable(
                name: "DeveloperCount");

            migrationBuilder.DropTable(
                name: "EnterpriseHelp");

            migrationBuilder.DropTable(
                name: "TraceAnalysis");

            migrationBuilder.DropTable(
                name: "Reproducibility");

            migrationBuilder.DropTable(
                name: "KnowledgeMilestone");

            migrationBuilder.DropTable(
                name: "ApplicationRole");

            migrationBuilder.DropTable(
                name: "AnalystPhase");

            // TraceFile is dropped after TraceAnalysis and the other trace tables that reference
            // it, and before BlobContainer, Machine and Profiler, which it references.
            migrationBuilder.DropTable(
                name: "TraceFile");

            migrationBuilder.DropTable(
                name: "BlobContainer");

            migrationBuilder.DropTable(
                name: "Machine");

            migrationBuilder.DropTable(
                name: "Profiler");

            migrationBuilder.DropTable(
                name: "Urgency");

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

            migrationBuilder.DropTable(
                name: "State");

            migrationBuilder.DropTable(
                name: "Customer");

            migrationBuilder.DropTable(
                name: "Address");

            // Identity comes after every ApplicationUser table and session table that references
            // it.
            migrationBuilder.DropTable(
                name: "Identity");

            // AnalystLevel and Timezone come last because other tables reference them.
            migrationBuilder.DropTable(
                name: "AnalystLevel");

            migrationBuilder.DropTable(
                name: "Timezone");

        }
    }
}
