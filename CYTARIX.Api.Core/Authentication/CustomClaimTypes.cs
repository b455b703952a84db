namespace CYTARIX.Api.Core.Authentication;

/// <summary>
/// Claim type names shared by the code that issues claims and the code that reads them.
/// </summary>
public static class CustomClaimTypes
{
    /// <summary>
    /// UserType as string
    /// </summary>
    public static string UserType = nameof(UserType);

    /// <summary>
    /// CustomerID as string
    /// </summary>
    public static string CustomerID = nameof(CustomerID);

    /// <summary>
    /// CustomerStripeID as string
    /// </summary>
    public static string StripeCustomerID = nameof(StripeCustomerID);

    /// <summary>
    /// ApplicationID as string
    /// </summary>
    public static string ApplicationID = nameof(ApplicationID);

    /// <summary>
    /// EnviromentID as string
    /// </summary>
    public static string EnviromentID = nameof(EnviromentID);

    /// <summary>
    /// Profile ID of the user
    /// </summary>
    public static string Profiler = nameof(Profiler);
    
    /// <summary>
    /// The customers phone number.
    /// </summary>
    public static string TextNumber = nameof(TextNumber);
    
    /// <summary>
    /// The users IANA timezone ID.
    /// https://www.iana.org/time-zones
    /// </summary>
    public static string TimeZoneID = nameof(TimeZoneID);

    /// <summary>
    /// Claims added while staff act on behalf of a customer, kept apart from the signed-in user's
    /// own customer claims.
    /// </summary>
    public static class Impersonating
    {
        /// <summary>
        /// Each claim name equals its field name, so renaming a field changes the claim type and
        /// breaks tokens issued under the old name.
        /// </summary>
        public static string IsImpersonating = nameof(IsImpersonating);
        public static string ImpersonatedCustomerID = nameof(ImpersonatedCustomerID);
        public static string ImpersonatedCustomerStripeID = nameof(ImpersonatedCustomerStripeID);
        public static string ImpersonatedRoles = nameof(ImpersonatedRoles);
    }
}
