/*
 * Returns the text verification code issued for a validation request.
 */
namespace CYTARIX.Data.Web.GetStarted;
public class TextValidationCodeResponseModel
{
    public string TextVerificationCode { get; set; }
}
