/*
 * Client wrapper for Stripe PaymentIntent operations exposed by the server. Each action has an
 * overload that takes an explicit JWT and does the work, and a tokenless overload that supplies
 * the inherited httpJwtToken and forwards to it. Lookups, listings and cancellation carry their
 * arguments as query-string values built with QueryStringValue.Create. Create and update hand the
 * PaymentIntent itself to the base helpers.
 */
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using CYTARIX.Client.Factories;
using CYTARIX.Client.Registration;
using Stripe;
using System.Globalization;

namespace CYTARIX.Client.Controllers
{
    public class PaymentIntentController : ApiController<PaymentIntent>, IControllerCRULStripe<PaymentIntent>
    {
        public PaymentIntentController(IServiceProvider serviceProvider, PerformanceClientOptions performanceClientOptions, IHttpClientFactory httpClientFactory, UrlFactory urlFactory, JsonSerializerSettings jsonSerializerSettings) : base(serviceProvider, performanceClientOptions, httpClientFactory, urlFactory, jsonSerializerSettings)
        {
        }

        /// <summary>
        /// The tokenless overloads below follow this same pattern, forwarding with the inherited
        /// httpJwtToken.
        /// </summary>
        public Task<PaymentIntent> Get(string id) => Get(httpJwtToken, id);

        public Task<PaymentIntent> Get(string jwtToken, string id)
        {
            return Get<PaymentIntent>(jwtToken,
                QueryStringValue.Create(nameof(id), id));
        }

        public Task<List<PaymentIntent>> List() => ListStripe(httpJwtToken);

        public Task<List<PaymentIntent>> List(string jwtToken) => ListStripe(jwtToken);

        /// <summary>
        /// A bare List() call binds to the parameterless overload above, which lists without
        /// filters, because C# prefers the candidate that needs no default arguments.
        /// </summary>
        public Task<List<PaymentIntent>> List(string? customerId = null, [FromQuery] DateTime? created = null) => List(httpJwtToken, customerId, created);

        /// <summary>
        /// Only non-null filters become query values, so a call with neither filter lists with just
        /// the token; the key sent for the date is the parameter name Created, as nameof gives it.
        /// </summary>
        public Task<List<PaymentIntent>> List(string jwtToken, string? customerId = null, [FromQuery] DateTime? Created = null)
        {
            List<QueryStringValue> querystringValues = new List<QueryStringValue>();

            if (customerId != null)
            {
                querystringValues.Add(QueryStringValue.Create(nameof(customerId), customerId));
            }

            if (Created != null)
            {
                // The query value is the date's invariant-culture form, so it reads the same
                // whatever the current culture.
                string? strVal = Created.Value.ToString(CultureInfo.InvariantCulture);
                if (strVal != null)
                {
                    querystringValues.Add(QueryStringValue.Create(nameof(Created), strVal));
                }
            }

            // The collected filters go to ListStripe as an array, which is empty when no filter
            // was supplied.
            return ListStripe<PaymentIntent>(jwtToken, querystringValues.ToArray());
        }

        public Task<PaymentIntent> Create(PaymentIntent model) => base.Create(model, httpJwtToken);

        public Task<PaymentIntent> Create(PaymentIntent model, string jwtToken) => base.Create(model, jwtToken);

        public Task<PaymentIntent> Update(PaymentIntent model) => base.Update(model, httpJwtToken);

        public Task<PaymentIntent> Update(PaymentIntent model, string jwtToken) => base.Update(model, jwtToken);

        public Task<PaymentIntent> Cancel(string id, string reason) => Cancel(httpJwtToken, id, reason);

        /// <summary>
        /// Cancel sends a DELETE with the reason string as the payload argument and the intent id
        /// in the query string, and returns the entity read from the response.
        /// </summary>
        public async Task<PaymentIntent> Cancel(string jwtToken, string id, string reason)
        {
            (HttpResponseMessage response, PaymentIntent entity) = await Send<PaymentIntent>(HttpMethod.Delete, nameof(Cancel), reason, jwtToken: jwtToken,
                QueryStringValue.Create(nameof(id), id));
            return entity;
        }
    }
}
