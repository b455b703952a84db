/*
 * Request that submits the email, phone and text verification codes with the contact priorities
 * and the chosen product, price and UpTo value. Newtonsoft's [JsonRequired] rejects a payload in
 * which any of these is missing or null. Only CouponCode may be left out.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using CYTARIX.Data.Customers;

namespace CYTARIX.Data.Web.GetStarted;
public class VerifyContactRequestModel
{
    [JsonRequired] public string EmailVerificationCode { get; set; }

    [JsonRequired]  public string PhoneVerificationCode { get; set; }

    [JsonRequired] public string TextVerificationCode { get; set; }

    [JsonRequired] public List<ContactMethod> ContactPriorities { get; set; }

    [JsonRequired] public string ProductId { get; set; }

    [JsonRequired] public string PriceId { get; set; }

    [JsonRequired] public int? UpTo { get; set; }
    public string CouponCode { get; set; }
}
