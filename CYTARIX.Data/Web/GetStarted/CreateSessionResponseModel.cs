/*
 * Describes the result of creating a session, echoing the product, price, cap and return URLs from
 * the request and adding subscription and session identifiers, a client secret and a session URL,
 * all under the JSON names shown.
 */
using Newtonsoft.Json;
using CYTARIX.Data.Base.Attributes;

namespace CYTARIX.Data.Web.GetStarted
{
    public class CreateSessionResponseModel
    {
        [JsonProperty("subscriptionId")]
        public string SubscriptionId { get; set; }

        /// <summary>
        /// ProductId and PriceId carry the JsonEncrypt marker, which no other property here has and
        /// which the request model does not use on these fields.
        /// </summary>
        [JsonEncrypt]
        [JsonProperty("productId")]
        public string ProductId { get; set; }

        [JsonEncrypt]
        [JsonProperty("priceId")]
        public string PriceId { get; set; }

        /// <summary>
        /// Nullable with no Required, so it stays null when unset.
        /// </summary>
        [JsonProperty("upTo")]
        public int? UpTo { get; set; }

        [JsonProperty("sessionId")]
        public string SessionId { get; set; }

        [JsonProperty("clientSecret")]
        public string ClientSecret { get; set; }

        [JsonProperty("sessionUrl")]
        public string SessionUrl { get; set; }

        [JsonProperty("successUrl")]
        public string SuccessUrl { get; set; }

        [JsonProperty("cancelUrl")]
        public string CancelUrl { get; set; }
    }
}
