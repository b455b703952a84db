/*
 * Holds the JSON body for creating a session: three return URLs, product and price identifiers, a
 * quantity cap and a billing anchor day, each marked Required so model validation rejects a body
 * missing any of them.
 */
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace CYTARIX.Data.Web.GetStarted
{
    public class CreateSessionRequestModel
    {
        [Required]
        [JsonProperty("successUrl")]
        public string SuccessUrl { get; set; }

        [Required]
        [JsonProperty("cancelUrl")]
        public string CancelUrl { get; set; }

        [Required]
        [JsonProperty("completedUrl")]
        public string CompletedUrl { get; set; }

        [Required]
        [JsonProperty("productId")]
        public string ProductId { get; set; }

        [Required]
        [JsonProperty("priceId")]
        public string PriceId { get; set; }

        /// <summary>
        /// UpTo and BillingAnchorDay are nullable so that Required can catch an omitted value,
        /// since a plain int would default to 0 and pass validation.
        /// </summary>
        [Required]
        [JsonProperty("upTo")]
        public int? UpTo { get; set; }

        [Required]
        [JsonProperty("billingAnchorDay")]
        public int? BillingAnchorDay { get; set; }
    }
}
