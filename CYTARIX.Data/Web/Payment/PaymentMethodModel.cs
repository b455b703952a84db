/*
 * Payment method data: a customer ID, an amount and a recipient email. Its explicit casts to
 * Stripe PaymentMethodCreateOptions and PaymentMethodUpdateOptions each return a new options
 * object, and none of these three fields is copied into it.
 */
using Stripe;

namespace CYTARIX.Data.Web.Payment;
public class PaymentMethodModel
{
    public string CustomerID { get; set; }

    public decimal Amount { get; set; }
    public string RecipientEmail { get; set; }

    public static explicit operator PaymentMethodCreateOptions(PaymentMethodModel paymentMethodModel)
    {
        return new PaymentMethodCreateOptions();
    }

    public static explicit operator PaymentMethodUpdateOptions(PaymentMethodModel paymentMethodModel)
    {
        return new PaymentMethodUpdateOptions();
    }
}
