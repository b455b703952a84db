/*
 * Says whether an account change needs verification and gives the email code.
 */
namespace CYTARIX.Data.Web.User;

public class UpdateAccountDetailsResponseModel
{
    public bool RequiresVerification { get; set; }
    public string EmailVerificationCode { get; set; }
}
