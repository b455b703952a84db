/*
 * Result of customer sign-up: Stripe subscription and payment intent IDs with the client secret,
 * the billing anchor day, and the login outcome with its access token.
 */
namespace CYTARIX.Data.Web.GetStarted;
public class CreateCustomerResponseModel
{
    public string SubscriptionId { get; set; }

    public string PaymentIntentId { get; set; }

    public string ClientSecret { get; set; }

    public string CustomerName { get; set; }

    public int? BillingAnchorDay { get; set; }

    public string AccessToken { get; set; }

    public string LoginMessage { get; set; }

    public string LoginStatus { get; set; }
}
