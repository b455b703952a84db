using Stripe;

namespace CYTARIX.Data.Web.Payment;
/// <summary>
/// Wrapper for Stripe customer options. Each conversion returns new options with no fields set.
/// </summary>
public class CustomerModel
{
    public static explicit operator CustomerCreateOptions(CustomerModel customerModel)
    {
        var result = new CustomerCreateOptions();

        return result;
    }

    public static explicit operator CustomerUpdateOptions(CustomerModel customerModel)
    {
        var result = new CustomerUpdateOptions();

        return result;
    }
}
