/*
 * Request carrying a new billing anchor day with the product, price, UpTo, currency and coupon it
 * applies to. Unlike the sign-up request, the coupon code is [Required] here.
 */
using System.ComponentModel.DataAnnotations;

namespace CYTARIX.Data.Web.GetStarted;

public class UpdateBillingAnchorDateRequestModel
{
    [Required] public string ProductId { get; set; }
    [Required] public string PriceId { get; set; }
    [Required] public short UpTo { get; set; }
    [Required] public string Currency { get; set; }
    [Required] public string CouponCode { get; set; }
    [Required] public short? BillingAnchorDay { get; set; }
}
