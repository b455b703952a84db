namespace CYTARIX.Core.Exceptions
{
    /// <summary>
    /// Entity and property names used in exception messages.
    /// </summary>
    public static class Roots
    {
        public const string Customer = "Customer";
        public const string CustomerIDProperty = "CustomerID";
    }
}
