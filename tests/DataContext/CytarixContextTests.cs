using CYTARIX.Data.Context;
using CYTARIX.Data.Context.Extensions;
using CYTARIX.Data.Context.Interceptors;
using CYTARIX.Data.Core.Extensions;
using CYTARIX.Data.Core.Services;
using CYTARIX.Data.Core.Test;
using CYTARIX.Data.Trace;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace CYTARIX.Tests.DataContext;

public class CytarixContextTests
{
    /// <summary>
    /// Joins the services as the service start does: settings, statistics interceptors, then
    /// AddDataContext; the context comes from the factory both paths register.
    /// </summary>
    private static CytarixContext CreateContext(bool useInMemory)
    {
        IConfiguration configuration = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string>
        {
            ["Testing:Database"] = Guid.NewGuid().ToString(),
            ["ConnectionStrings:SqlServerConnection"] = "Server=127.0.0.1;Database=CYTARIX;User Id=sa;TrustServerCertificate=True",
        }).Build();
        var services = new ServiceCollection();
        services.AddTestCore(configuration);
        services.AddDataCore<CytarixContext>(configuration, includeRepository: false);
        services.AddScoped<StatisticsInterceptorService>();
        services.AddScoped<Func<StatisticsInterceptorService>>(sp => sp.GetRequiredService<StatisticsInterceptorService>);
        services.AddScoped<StatisticsCommandInterceptor>();
        services.AddScoped<StatisticsConnectionInterceptor>();
        services.AddDataContext(useInMemory);
        return services.BuildServiceProvider().CreateScope().ServiceProvider
            .GetRequiredService<IDbContextFactory<CytarixContext>>().CreateDbContext();
    }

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
