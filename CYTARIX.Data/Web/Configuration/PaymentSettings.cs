/*
 * Holds the payment provider key, secret, account ID, ISO currency code and billing portal URL.
 */
namespace CYTARIX.Data.Web.Configuration
{
    public class PaymentSettings
    {
        public string PaymentKey { get; set; }
        public string Secret { get; set; }
        public string AccountID { get; set; }
        public string CurrencyISO { get; set; }
        public string BillingPortalUrl { get; set; }
    }
}
