/*
 * Holds the URL of the Stripe customer portal.
 */
namespace CYTARIX.Data.Web.Configuration
{
    public class StripeUrlSettings
    {
        public string CustomerPortal { get; set; }
    }
}
