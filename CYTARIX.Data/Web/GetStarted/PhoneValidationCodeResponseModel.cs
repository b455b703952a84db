/*
 * Returns the phone verification code issued for a validation request.
 */
namespace CYTARIX.Data.Web.GetStarted;
public class PhoneValidationCodeResponseModel
{
    public string PhoneVerificationCode { get; set; }
}
