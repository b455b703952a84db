/*
 * Request confirming a payment intent for a chosen product, price and UpTo value; all four fields
 * are required.
 */
using System.ComponentModel.DataAnnotations;

namespace CYTARIX.Data.Web.GetStarted;
public class ConfirmPaymentRequestModel
{
    [Required] public string PaymentIntentId { get; set; }
    [Required] public string ProductId { get; set; }
    [Required] public string PriceId { get; set; }
    [Required] public int? UpTo { get; set; }
}
