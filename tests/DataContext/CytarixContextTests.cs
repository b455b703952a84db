/*
 * Builds CytarixContext instances through the same service registration used at startup, using
 * either the in-memory or the SQL Server provider, and checks the model, the migration script,
 * session keys, the design-time factory, seeding and test data. Each test makes its own context
 * through CreateContext, so tests share no state. The SQL Server path only builds the model or a
 * script and never saves.
 */
using CYTARIX.Data.Api;
using CYTARIX.Data.Context;
using CYTARIX.Data.Context.Design;
using CYTARIX.Data.Context.Extensions;
using CYTARIX.Data.Environments;
using CYTARIX.Data.Core.Test;
using CYTARIX.Data.Trace;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.Extensions.DependencyInjection;
using CYTARIX.Tests.ApiCore;
using Xunit;

namespace CYTARIX.Tests.DataContext;

public class CytarixContextTests
{
    /// <summary>
    /// The context from the factory AddDataContext registers, on either path, as the service
    /// start joins them.
    /// </summary>
    private static CytarixContext CreateContext(bool useInMemory) =>
        ApiCoreServices.Build(useInMemory: useInMemory).CreateScope().ServiceProvider
            .GetRequiredService<IDbContextFactory<CytarixContext>>().CreateDbContext();

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void ModelBuildsOnBothProviders(bool useInMemory)
    {
        using CytarixContext context = CreateContext(useInMemory);

        // IsInMemory confirms that the flag really switched providers, so the false case runs
        // against the SQL Server mapping.
        Assert.Equal(useInMemory, context.Database.IsInMemory());
        // SalesIdentity maps to a table named Identity, not to a table named after the class.
        Assert.Equal("Identity", context.Model.FindEntityType(typeof(Data.User.SalesIdentity))!.GetTableName());
        Assert.NotNull(context.Model.FindEntityType(typeof(TraceFile)));
    }

    [Fact]
    public void MigrationScriptCreatesTables()
    {
        using CytarixContext context = CreateContext(useInMemory: false);

        // GenerateScript with no arguments scripts every migration from an empty database, which
        // needs the SQL Server provider, hence useInMemory false.
        string script = context.GetService<IMigrator>().GenerateScript();

        // Table names are matched in brackets, the quoting SQL Server uses in the generated
        // script.
        foreach (string table in new[] { "Identity", "Customer", "ApiKey", "TraceFile", "UserRole" })
            Assert.Contains($"CREATE TABLE [{table}]", script);
        // Columns are matched as exact text, so any change to length, nullability or default in
        // the mapping fails these checks.
        Assert.Contains("[Secret] nvarchar(70) NOT NULL DEFAULT (NEWID())", script);
        Assert.Contains("[ClientIPAddress] nvarchar(64) NOT NULL", script);
        Assert.Contains("CONSTRAINT [PK_ApiSession] PRIMARY KEY ([ID])", script);
        // With this unique index, one trace file cannot have two ownership chain rows with the
        // same Sequence.
        Assert.Contains("CREATE UNIQUE INDEX [IX_TraceOwnershipChain_TraceFileID_Sequence] ON [TraceOwnershipChain] ([TraceFileID], [Sequence])", script);
    }

    [Fact]
    public void ApiKeyKeepsManySessions()
    {
        using CytarixContext context = CreateContext(useInMemory: true);
        // A fresh key keeps the count below free of other rows.
        Guid apiKeyID = Guid.NewGuid();

        // Both sessions share one ApiKeyID, so saving both shows that ApiKeyID is not the
        // session's key and one API key can hold many sessions.
        context.ApiSession.AddRange(new ApiSession { ApiKeyID = apiKeyID, Secret = "a" }, new ApiSession { ApiKeyID = apiKeyID, Secret = "b" });
        context.SaveChanges();

        Assert.Equal(2, context.ApiSession.Count(session => session.ApiKeyID == apiKeyID));
    }

    [Fact]
    public void DesignTimeFactoryAndSeedNeedNoDatabase()
    {
        using CytarixContext context = new CytarixContextFactory().CreateDbContext(Array.Empty<string>());
        Assert.NotNull(context.Model.FindEntityType(typeof(ApiKey)));

        // A bare ModelBuilder with SQL Server conventions tests the Seed extension with no context
        // at all.
        var modelBuilder = new ModelBuilder(Microsoft.EntityFrameworkCore.Metadata.Conventions.SqlServerConventionSetBuilder.Build());
        modelBuilder.Seed(new Application { ID = Guid.NewGuid(), Name = "seeded" });
        // One call to Seed must record exactly one seed row for Application.
        Assert.Single(modelBuilder.Entity<Application>().Metadata.GetSeedData());
    }

    [Fact]
    public void PopulateTestDataSavesOnInMemoryDatabase()
    {
        using CytarixContext context = CreateContext(useInMemory: true);

        // PopulateTestData only stages entities, so SaveChanges must run before the queries below
        // can see them.
        context.PopulateTestData();
        context.SaveChanges();

        // Single also asserts that exactly one trace file was staged.
        TraceFile traceFile = context.TraceFile.Single();
        Assert.Equal(TestUser.Instance.UserID, traceFile.OwnerID);
        Assert.Equal(BlobContainer.TestGuid, traceFile.BlobContainerID);
        Assert.Equal(DayOfWeek.Sunday, context.Set<BlobContainer>().Single().ContainerWeek.DayOfWeek);
    }
}
