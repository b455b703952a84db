using System.ComponentModel.DataAnnotations;

namespace CYTARIX.Data.Web.User;

/// <summary>
/// Fields shared by every request that creates a user account.
/// </summary>
public class CreateUserModelBase
{
    [Required] public string Name { get; set; }

    [Required] public string Email { get; set; }

    [Required] public string ClientIPAddress { get; set; }

    public AuthenticationType AuthenticationType { get; set; }
}
