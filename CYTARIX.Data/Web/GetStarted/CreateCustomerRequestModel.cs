/*
 * Sign-up request that adds company, coupon, pricing and client IP details to the shared
 * user-creation base and implements the login model interface. An explicit cast turns it into
 * Stripe CustomerCreateOptions.
 */
using System.ComponentModel.DataAnnotations;
using Stripe;

namespace CYTARIX.Data.Web.GetStarted;

public class CreateCustomerRequestModel : CYTARIX.Data.Web.User.CreateUserModelBase,
    CYTARIX.Data.Web.User.ILoginModel
{
    [Required] public string ClientIPAddress { get; set; }
    
    [Required] public User.AuthenticationType? AuthenticationType { get; set; }

    [Required] public string CompanyName { get; set; }

    public string CouponCode { get; set; }
    [Required] public string ProductId { get; set; }

    [Required] public string PriceId { get; set; }

    /// <summary>
    /// Nullable, so [Required] rejects an omitted value.
    /// </summary>
    [Required] public short? UpTo { get; set; }

    /// <summary>
    /// Not required, so it falls back to "USD" when the caller sends none.
    /// </summary>
    public string Currency { get; set; } = "USD";

    /// <summary>
    /// Copies only Name and Email, which come from the base class; the company, coupon, pricing and
    /// IP fields are not sent to Stripe.
    /// </summary>
    public static explicit operator CustomerCreateOptions(CreateCustomerRequestModel model)
    {
        return new CustomerCreateOptions
        {
            Name = model.Name,
            Email = model.Email
        };
    }
}
