/*
 * Verification codes issued at once for the phone, email and text contact channels.
 */
using Newtonsoft.Json;

namespace CYTARIX.Data.Web.GetStarted;
public class GetContactVerificationResponseModel
{
    public string PhoneVerificationCode { get; set; }
    public string EmailVerificationCode { get; set; }

    public string TextVerificationCode { get; set; }
}
