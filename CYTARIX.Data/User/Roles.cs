using System;

namespace CYTARIX.Data.User
{
    /// <summary>
    /// List of roles used in the application
    /// </summary>
    public class Roles
    {
        /// <summary>
        /// Comma-joined list, "Customer,NonCustomer", in the form role checks accept for "any of
        /// these".
        /// </summary>
        public const string All = Customer + "," + NonCustomer;
        public const string Anonymous = "Anonymous";

        /// <summary>
        /// Flags the user as a customer
        /// </summary>
        public const string Customer = "Customer";

        public const string Developer = "Developer";

        /// <summary>
        /// Flags the customer as a plan admin
        /// </summary>
        public const string CustomerPlanAdmin = "CustomerPlanAdmin";

        /// <summary>
        /// Role name kept as a constant so checks and seeding use the same spelling.
        /// </summary>
        public const string Profiler = "Profiler";

        public const string NonCustomer = "NonCustomer";

        public const string CustomerAdmin = "CustomerAdmin";

        /// <summary>
        /// Flags the user as an analyst
        /// </summary>
        public const string Analyst = "Analyst";

        /// <summary>
        /// Flags the user as an analyst admin
        /// </summary>
        public const string AnalystAdmin = "AnalystAdmin";

        /// <summary>
        /// Flags the user as a salesman
        /// </summary>
        public const string Sales = "Sales";

        /// <summary>
        /// Flags the user as a sales admin
        /// </summary>
        public const string SalesAdmin = "SalesAdmin";

        /// <summary>
        /// Flags the user as a profiler admin
        /// </summary>
        public const string ProfilerAdmin = "ProfilerAdmin";

        /// <summary>
        /// Flags the user as a plan admin
        /// </summary>
        public const string PlanAdmin = "PlanAdmin";

        /// <summary>
        /// Flips the user as a payment admin
        /// </summary>
        public const string PaymentAdmin = "PaymentAdmin";
        /// <summary>
        /// Role names are compared as strings, so renaming a constant changes which stored roles
        /// match.
        /// </summary>
        public const string SuperAdmin = "SuperAdmin";

        /// <summary>
        /// Marks a session acting on behalf of another user.
        /// </summary>
        public const string Impersonating = "Impersonating";

        /// <summary>
        /// Flips the user as a sync account
        /// </summary>
        public const string Sync = "Sync";
    }
}
