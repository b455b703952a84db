using CYTARIX.Data.Base;
using CYTARIX.Data.Core;
using CYTARIX.Data.Core.Authentication;
using CYTARIX.Data.Core.Configuration;
using CYTARIX.Data.Core.Exceptions;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace CYTARIX.Tests.DataCore;

public class DataCoreTests
{
    [Fact]
    public void ConnectionString_SubstitutesPassword()
    {
        // The password holds a semicolon, so reading it back through DbConnectionStringBuilder
        // proves it was quoted and did not split the string.
        var configuration = new ConnectionConfiguration
        {
            SqlServerConnection = "Server=127.0.0.1;User ID=sa;Password=placeholder",
            SqlServerConnectionPassword = "se;cret"
        };
        var builder = new System.Data.Common.DbConnectionStringBuilder { ConnectionString = configuration.ConnectionString };

        Assert.Equal("se;cret", builder["Password"]);
        Assert.Equal("sa", builder["User ID"]);
        // With no connection configured, ConnectionString is null.
        Assert.Null(new ConnectionConfiguration().ConnectionString);
    }

    private class User : IUser
    {
        public Guid? UserID { get; init; }
        public Guid? CustomerID { get; init; }
        public string StripeCustomerID => null;
    }

    private class Entity : IDeleted
    {
        public Guid? DeletedByID { get; set; }
        public DateTime? DeletedDate { get; set; }
    }

    private class Factory : IDbContextFactory<DbContext>
    {
        public DbContext CreateDbContext() => null;
    }

    /// <summary>
    /// Its factory returns null and its third base argument is null.
    /// </summary>
    private class Repository(IUser user) : BaseRepository<DbContext>(new DbContextFactoryFacade<DbContext>(new Factory()), user, null)
    {
        /// <summary>
        /// Exposes the protected deletionMutation for the test.
        /// </summary>
        public bool Delete(object model) => deletionMutation(model);
    }

    [Fact]
    public void SoftDelete_StampsUserAndDate_Once()
    {
        var userID = Guid.NewGuid();
        var entity = new Entity();

        // The first delete returns true and stamps the entity.
        Assert.True(new Repository(new User { UserID = userID }).Delete(entity));
        Assert.Equal(userID, entity.DeletedByID);
        Assert.NotNull(entity.DeletedDate);
        // A second delete of an entity that is already stamped throws, even by the same user.
        Assert.Throws<EntityOperationRepeatedException>(() => new Repository(new User { UserID = userID }).Delete(entity));
        // A user without a UserID cannot delete.
        Assert.Throws<AuthenticatedUserRequiredException>(() => new Repository(new User()).Delete(new Entity()));
    }
}
