/*
 * Test user identity: user and customer IDs required, Stripe ID optional.
 */
using System;

namespace CYTARIX.Data.Core.Test
{
    public interface ITestUser
    {
        Guid UserID { get; }
        Guid CustomerID { get; }
        string? StripeCustomerID { get; }
    }
}
