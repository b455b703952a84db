/*
 * Payment data: a customer ID, an amount and a recipient email, with explicit casts to Stripe
 * PaymentIntentCreateOptions and PaymentIntentUpdateOptions. Each cast returns a new options
 * object and copies none of these fields.
 */
using Stripe;

namespace CYTARIX.Data.Web.Payment;
public class PaymentModel
{
    public string CustomerID { get; set; }

    public decimal Amount { get; set; }
    public string RecipientEmail { get; set; }

    public static explicit operator PaymentIntentCreateOptions(PaymentModel paymentModel)
    {
        return new PaymentIntentCreateOptions();
    }

    public static explicit operator PaymentIntentUpdateOptions(PaymentModel paymentModel)
    {
        return new PaymentIntentUpdateOptions();
    }
}
