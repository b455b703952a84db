/*
 * Subscription ID, payment intent ID and client secret returned after contact verification;
 * Newtonsoft requires each one to be present and non-null.
 */
using Newtonsoft.Json;

namespace CYTARIX.Data.Web.GetStarted;
public class VerifyContactResponseModel
{
    [JsonRequired] public string SubscriptionId { get; set; }

    [JsonRequired] public string PaymentIntentId { get; set; }

    [JsonRequired] public string ClientSecret { get; set; }
}
