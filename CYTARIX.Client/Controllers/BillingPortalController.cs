/*
 * Requests a Stripe billing portal session for a chosen flow type through the CreateFlow action.
 * The flow type and an optional return URL are sent as query values, with either the inherited
 * httpJwtToken or an explicit token.
 */
using Newtonsoft.Json;
using CYTARIX.Client.Factories;
using CYTARIX.Client.Registration;
using CYTARIX.Data.Account;
using Stripe.BillingPortal;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace CYTARIX.Client.Controllers
{
    /// <summary>
    /// Controls Stripe Billing Portal Sessions API (https://stripe.com/docs/api/customer_portal).
    /// </summary>
    public class BillingPortalController : ApiController<Session>
    {
        /// <summary>
        /// The controller name is fixed to "BillingPortalController"; the default would be the type
        /// name "Session".
        /// </summary>
        public BillingPortalController(IServiceProvider serviceProvider, PerformanceClientOptions performanceClientOptions, IHttpClientFactory httpClientFactory, UrlFactory urlFactory, JsonSerializerSettings jsonSerializerSettings) 
            : base(serviceProvider, performanceClientOptions, httpClientFactory, urlFactory, jsonSerializerSettings, nameof(BillingPortalController))
        {
        }

        public async Task<Session?> CreateFlow(FlowType flowType, string returnUrl = null)
            => await CreateFlow(httpJwtToken, flowType, returnUrl);
        public async Task<Session?> CreateFlow(string jwtToken, FlowType flowType, string returnUrl = null)
        {
            // The flow type is sent as its enum member name via Enum.GetName, and a null returnUrl
            // is still handed to QueryStringValue.Create. The response message is discarded
            // without a status check, so the caller sees only what Send read into the session.
            var (responseMessage, session) = await Send<Session>(HttpMethod.Get, nameof(CreateFlow), jwtToken, QueryStringValue.Create(nameof(flowType), Enum.GetName(typeof(FlowType), flowType)), QueryStringValue.Create(nameof(returnUrl), returnUrl));
            return session;
        }
    }
}
