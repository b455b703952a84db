using Stripe;

namespace CYTARIX.Data.Web.Payment;
/// <summary>
/// Plan model with explicit conversions to Stripe plan options.
/// </summary>
public class PlanModel
{
    public static explicit operator PlanCreateOptions(PlanModel planModel)
    {
        var result = new PlanCreateOptions();

        return result;
    }

    public static explicit operator PlanUpdateOptions(PlanModel planModel)
    {
        var result = new PlanUpdateOptions();

        return result;
    }
}
