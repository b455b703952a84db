/*
 * Records the product, price and UpTo value of a payment; all three are required.
 */
using System.ComponentModel.DataAnnotations;

namespace CYTARIX.Data.Web.GetStarted.Payment;
public class PaymentTracking
{
    [Required] public string ProductId { get; set; }
    [Required] public string PriceId { get; set; }
    [Required] public int? UpTo { get; set; }
}
