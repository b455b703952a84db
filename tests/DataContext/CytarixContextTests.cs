using CYTARIX.Data.Context;
using CYTARIX.Data.Context.Extensions;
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

        Assert.Equal(useInMemory, context.Database.IsInMemory());
        Assert.Equal("Identity", context.Model.FindEntityType(typeof(Data.User.SalesIdentity))!.GetTableName());
        Assert.NotNull(context.Model.FindEntityType(typeof(TraceFile)));
    }

    [Fact]
    public void MigrationScriptCreatesTables()
    {
        using CytarixContext context = CreateContext(useInMemory: false);

        string script = context.GetService<IMigrator>().GenerateScript();

        foreach (string table in new[] { "Identity", "Customer", "ApiKey", "TraceFile", "UserRole" })
            Assert.Contains($"CREATE TABLE [{table}]", script);
    }

    [Fact]
    public void PopulateTestDataSavesOnInMemoryDatabase()
    {
        using CytarixContext context = CreateContext(useInMemory: true);

        context.PopulateTestData();
        context.SaveChanges();

        TraceFile traceFile = context.TraceFile.Single();
        Assert.Equal(TestUser.Instance.UserID, traceFile.OwnerID);
        Assert.Equal(BlobContainer.TestGuid, traceFile.BlobContainerID);
        Assert.Equal(DayOfWeek.Sunday, context.Set<BlobContainer>().Single().ContainerWeek.DayOfWeek);
    }
}
