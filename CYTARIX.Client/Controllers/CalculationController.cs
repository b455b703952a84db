/*
 * Fetches a Stripe tax calculation for a subscription, with either the inherited httpJwtToken or
 * an explicit token, and turns a non-success HTTP status into an exception carrying the response
 * body.
 */
using Newtonsoft.Json;
using CYTARIX.Client.Factories;
using CYTARIX.Client.Registration;
using Stripe;
using Stripe.Tax;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace CYTARIX.Client.Controllers
{
    /// <summary>
    /// Passes no override, so the controller name is the type name "Calculation".
    /// </summary>
    public class CalculationController : ApiController<Calculation>
    {
        public CalculationController(IServiceProvider serviceProvider, PerformanceClientOptions performanceClientOptions, IHttpClientFactory httpClientFactory, UrlFactory urlFactory, JsonSerializerSettings jsonSerializerSettings) 
            : base(serviceProvider, performanceClientOptions, httpClientFactory, urlFactory, jsonSerializerSettings)
        {
        }

        public async Task<(Subscription, Calculation)> Calculate(string subscriptionId)
            => await Calculate(httpJwtToken, subscriptionId);
        public async Task<(Subscription, Calculation)> Calculate(string jwtToken, string subscriptionId)
        {
            // The reply is read as a (Subscription, Calculation) tuple. Send pairs it with the
            // response message, so Item1 is the message and Item2 is the tuple.
            var responseModel = await Send<(Subscription, Calculation)>(HttpMethod.Get, nameof(Calculate), requestEntity: null, jwtToken, QueryStringValue.Create(nameof(subscriptionId), subscriptionId));
            // The status is checked before the tuple is used. On failure, the caller gets an
            // InvalidOperationException containing the raw body text.
            if(!responseModel.Item1.IsSuccessStatusCode)
            {
                var message = await responseModel.Item1.Content.ReadAsStringAsync();
                throw new InvalidOperationException($"Error getting tax calculation: {message}");
            }
            return responseModel.Item2;
        }
    }
}
