namespace CYTARIX.Data.Web.User;

/// <summary>
/// How a user signs in.
/// </summary>
public enum AuthenticationType
{
    Email
}
