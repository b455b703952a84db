/*
 * Billing details sent during sign-up: the anchor day, a postal address, and the chosen product,
 * price and UpTo value. Every field except Address2 is [Required]. The anchor day and UpTo are
 * nullable, so an omitted one fails validation instead of defaulting to zero.
 */
using System.ComponentModel.DataAnnotations;

namespace CYTARIX.Data.Web.GetStarted;
public class BillingInfoRequestModel
{
    [Required] public short? BillingAnchorDay { get; set; }

    [Required] public string Address1 { get; set; }

    public string Address2 { get; set; }

    [Required] public string Zipcode { get; set; }

    [Required] public string State { get; set; }

    [Required] public string City { get; set; }

    [Required] public string Country { get; set; }

    [Required] public string ProductId { get; set; }

    [Required] public string PriceId { get; set; }

    [Required] public int? UpTo { get; set; }
}
