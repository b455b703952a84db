using System.ComponentModel.DataAnnotations;

namespace CYTARIX.Data.Web.User;

/// <summary>
/// Model used to authenticate Users.
/// </summary>
public class LoginRequestModel : ILoginModel
{
	/// <summary>
	/// The IP address the request is coming from.
	/// </summary>
	[Required]
	public string ClientIPAddress { get; set; }

	/// <summary>
	/// The type of authentication being used.
	/// </summary>
	[Required]
	public AuthenticationType? AuthenticationType { get; set; }
	
	/// <summary>
	/// The user's email address.
	/// </summary>
	[Required]
	public string Email { get; set; }

	/// <summary>
	/// The user's password.
	/// </summary>
	public string Password { get; set; }

	/// <summary>
	/// The user's access token.
	/// </summary>
	public string AccessToken { get; set; }
}
