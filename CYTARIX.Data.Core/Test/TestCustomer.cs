/*
 * Fixed test customer data exposed through a static Instance whose account owner is the shared
 * test user.
 */
using System;

namespace CYTARIX.Data.Core.Test
{
    public class TestCustomer
    {
        public Guid CustomerID { get; init; }

        public string Name { get; init; }

        public string Phone { get; init; }

        public string Email { get; init; }

        public string Currency { get; init; }

        public Guid AccountOwnerUserID { get; init; }

        /// <summary>
        /// Reads TestUser.Instance during static initialization, so the test user's ID is in place
        /// when this customer is built.
        /// </summary>
        public static TestCustomer Instance = new TestCustomer
        {
            CustomerID = Guid.Parse("1BB91938-7DCF-ED11-97B4-84144DD2298A"),
            Name = "Example Test Company",
            Phone = "555-0100",
            Email = "test.user@company.example",
            Currency = "USD",
            AccountOwnerUserID = TestUser.Instance.UserID
        };
    }
}
