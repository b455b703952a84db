/*
 * Returns the email verification code issued for a validation request.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace CYTARIX.Data.Web.GetStarted;
public class EmailValidationCodeResponseModel
{
    public string EmailVerificationCode { get; set; }
}
