/*
 * Returns the email verification code for account detail verification.
 */
namespace CYTARIX.Data.Web.User;
public class VerifyAccountDetailsResponseModel
{
    public string EmailVerificationCode { get; set; }
}
