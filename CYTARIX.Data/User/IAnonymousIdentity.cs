namespace CYTARIX.Data.User
{
    /// <summary>
    /// Common contract of every account type, from the anonymous visitor up.
    /// </summary>
    public interface IAnonymousIdentity
    {
        short IdentityType { get; set; }

        string Name { get; set; }
    }
}
