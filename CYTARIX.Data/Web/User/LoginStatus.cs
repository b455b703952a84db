namespace CYTARIX.Data.Web.User;

/// <summary>
/// Outcome of a login request.
/// </summary>
public enum LoginStatus
{
    Failed,
    Success
}
