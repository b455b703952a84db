/*
 * Runs the transaction filter around a fake action. When the action succeeds the filter commits;
 * when it fails, it calls Rollback on each registered transaction that handles Stripe. A recording
 * ISimpleTransaction is registered as a singleton, so the test can read afterwards whether
 * Rollback ran.
 */
using CYTARIX.Api.Core.Fitlers;
using CYTARIX.Data.Context;
using CYTARIX.Data.Core;
using CYTARIX.Data.Model;
using CYTARIX.Data.User;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Abstractions;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.AspNetCore.Routing;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace CYTARIX.Tests.ApiCore;

public class TransactionAttributeTests
{
    /// <summary>
    /// Handles accepts any type that includes the Stripe flag, and Rollback only records that it
    /// was called.
    /// </summary>
    private class StripeTransaction : ISimpleTransaction
    {
        public bool RolledBack;
        public bool Handles(TransactionType transactionType) => transactionType.HasFlag(TransactionType.Stripe);
        public Task Rollback() { RolledBack = true; return Task.CompletedTask; }
    }

    /// <summary>
    /// The in-memory store has no transactions: the transaction begins, commits and rolls back as
    /// a no-op, so what shows is which way the attribute went.
    /// </summary>
    [Theory, InlineData(false), InlineData(true)]
    public async Task CommitsOnSuccessAndRollsBackOnException(bool fails)
    {
        var stripe = new StripeTransaction();
        using var services = ApiCoreServices.Build(s => s.AddSingleton<ISimpleTransaction>(stripe));
        using var scope = services.CreateScope();
        var factory = scope.ServiceProvider.GetRequiredService<DbContextFactoryFacade<CytarixContext>>();
        var action = new ActionContext(new DefaultHttpContext { RequestServices = scope.ServiceProvider }, new RouteData(), new ActionDescriptor());
        // Both flags are set, so the filter covers the database and the registered Stripe
        // transaction together.
        var filter = new TransactionAttribute<CytarixContext>(TransactionType.Database | TransactionType.Stripe);

        await filter.OnActionExecutionAsync(new ActionExecutingContext(action, [], new Dictionary<string, object>(), null), async () =>
        {
            // The filter must have begun its database transaction before the action runs.
            Assert.NotNull(factory.DbTransaction);
            factory.CreateDbContext().Add(new ApplicationRole(Roles.Customer));
            await factory.CreateDbContext().SaveChangesAsync();
            // The action reports failure through Exception on the executed context, not by
            // throwing.
            return new ActionExecutedContext(action, [], null) { Exception = fails ? new InvalidOperationException() : null };
        });

        // RolledBack must equal fails, so it is true only in the failing case.
        Assert.Equal(fails, stripe.RolledBack);
    }
}
