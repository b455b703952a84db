/*
 * Plan model with no fields; its explicit casts return new Stripe plan create and update options.
 */
using Stripe;

namespace CYTARIX.Data.Web.Payment;
public class PlanModel
{
    public static explicit operator PlanCreateOptions(PlanModel planModel)
    {
        return new PlanCreateOptions();
    }

    public static explicit operator PlanUpdateOptions(PlanModel planModel)
    {
        return new PlanUpdateOptions();
    }
}
