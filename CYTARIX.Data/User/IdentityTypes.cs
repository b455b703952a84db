namespace CYTARIX.Data.User
{
    /// <summary>
    /// Kind of account, stored in <see cref="AnonymousIdentity.IdentityType"/> and used as the
    /// discriminator of the Identity table.
    /// </summary>
    public enum IdentityTypes : short
    {
        Anonymous = 1,
        User = 2,
        Analyst = 3,
        Developer = 4,
        Sales = 5
    }
}
