/*
 * Result of an anchor-date change. Newtonsoft's [JsonRequired] makes deserialization fail if any
 * of the four values, AnchorDate included, is missing or null.
 */
using System;
using Newtonsoft.Json;

namespace CYTARIX.Data.Web.GetStarted;
public class UpdateBillingAnchorDateResponseModel
{
    [JsonRequired] public string SubscriptionId { get; set; }

    [JsonRequired] public string PaymentIntentId { get; set; }

    [JsonRequired] public string ClientSecret { get; set; }

    [JsonRequired] public System.DateTime? AnchorDate { get; set; }
}
