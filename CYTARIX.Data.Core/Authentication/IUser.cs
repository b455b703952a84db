/*
 * Exposes user, customer and Stripe customer identifiers, each possibly null.
 */
using System;

namespace CYTARIX.Data.Core.Authentication
{
    public interface IUser
    {
        Guid? UserID { get; }
        Guid? CustomerID { get; }
        string? StripeCustomerID { get; }
    }
}
