using System.ComponentModel.DataAnnotations;
using CYTARIX.Data.Base;

namespace CYTARIX.Data.Web.User;

/// <summary>
/// Completes a password reset: the code sent to the e-mail address and the new password.
/// </summary>
public class VerifyForgotPasswordModel : IForgotPassword
{
    [Required] public string Email { get; set; }

    [Required] public string ForgotPasswordCode { get; set; }

    [Required] public string Password { get; set; }
}
