/*
 * Wraps a context factory so that one context is created up front and returned on every
 * CreateDbContext call, letting every caller share it and one transaction.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;

namespace CYTARIX.Data.Core;

public class DbContextFactoryFacade<TDbContext> : IDbContextFactory<TDbContext> where TDbContext : DbContext
{
    private readonly TDbContext _dbContext;

    public IDbContextTransaction DbTransaction { get; private set; }

    public DbContextFactoryFacade(IDbContextFactory<TDbContext> dbContextFactory)
    {
        // CreateDbContext returns this same instance, so all callers share its change tracking and
        // transaction.
        _dbContext = dbContextFactory.CreateDbContext();
    }

    public TDbContext CreateDbContext()
    {
        return _dbContext;
    }

    public void BeginTransaction()
    {
        DbTransaction = _dbContext.Database.BeginTransaction();
    }

    /// <summary>
    /// Both need BeginTransaction first, because DbTransaction is unset until then.
    /// </summary>
    public Task RollbackAsync(CancellationToken cancellationToken = default) => DbTransaction.RollbackAsync(cancellationToken);
    public Task CommitAsync(CancellationToken cancellationToken = default) => DbTransaction.CommitAsync(cancellationToken);
}
