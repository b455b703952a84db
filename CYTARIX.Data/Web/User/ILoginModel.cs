namespace CYTARIX.Data.Web.User;

/// <summary>
/// What every request that signs a user in carries.
/// </summary>
public interface ILoginModel
{
    string ClientIPAddress { get; set; }

    AuthenticationType? AuthenticationType { get; set; }

    string Email { get; set; }
}
