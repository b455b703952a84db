/*
 * Immutable test user implementing ITestUser, with a shared static Instance that AddTestUser's
 * factory returns.
 */
using System;

namespace CYTARIX.Data.Core.Test
{
    public class TestUser : ITestUser
    {
        public Guid UserID { get; init; }

        public string UserName { get; init; }

        public string Email { get; init; }

        public Guid CustomerID { get; init; }

        public string StripeCustomerID { get; init; }

        /// <summary>
        /// The properties are init-only, so this constructor or an object initializer is the only
        /// place to set them.
        /// </summary>
        public TestUser(Guid userID, string userName, string email, Guid customerID, string stripeCustomerID)
        {
            UserID = userID;
            UserName = userName;
            Email = email;
            CustomerID = customerID;
            StripeCustomerID = stripeCustomerID;
        }
        /// <summary>
        /// This shared instance is returned by the factory AddTestUser registers and supplies the
        /// account owner ID for TestCustomer.Instance.
        /// </summary>
        public static TestUser Instance = new TestUser(Guid.Parse("9cc30573-9a72-4abc-b9ce-08dc004728bc"), "test.user@company.example", "test.user@company.example", Guid.Parse("C77831EB-6651-4300-F0CC-08DC004729A9"), "cus_PLACEHOLDER");

    }
}
