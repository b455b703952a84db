/*
 * Payment customer model with explicit casts to Stripe create and update options. Each cast
 * returns a new options object and takes no values from the model.
 */
using Stripe;

namespace CYTARIX.Data.Web.Payment;
public class CustomerModel
{
    public static explicit operator CustomerCreateOptions(CustomerModel customerModel)
    {
        return new CustomerCreateOptions();
    }

    public static explicit operator CustomerUpdateOptions(CustomerModel customerModel)
    {
        return new CustomerUpdateOptions();
    }
}
