/*
 * Carries an email address with the verification code for it.
 */
namespace CYTARIX.Data.Web.User;
public class VerifyAccountDetailsModel
{
    public string Email { get; set; }
    public string VerificationCode { get; set; }
}
