/*
 * Exposes Stripe subscriptions through the server's API. Get, List, Create, Update and Delete each
 * accept an explicit JWT, and their short overloads forward the inherited httpJwtToken instead.
 * Results are Stripe library objects returned directly, not wrapped in StatisticsContainer. Single
 * items are addressed by an id query value, and listing goes through the base's ListStripe, either
 * unfiltered or with filter values as query strings.
 */
#nullable disable
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using CYTARIX.Client.Registration;
using CYTARIX.Client.Factories;

namespace CYTARIX.Client.Controllers
{
    public class SubscriptionController : ApiController<global::Stripe.Subscription>, IControllerCRUDLStripe<global::Stripe.Subscription>
    {
        public SubscriptionController(IServiceProvider serviceProvider,
            PerformanceClientOptions performanceClientOptions, IHttpClientFactory httpClientFactory,
            UrlFactory urlFactory,
            JsonSerializerSettings jsonSerializerSettings)
            : base(serviceProvider, performanceClientOptions, httpClientFactory, urlFactory, jsonSerializerSettings)
        {
        }

        public Task<global::Stripe.Subscription> Get(string id) => Get(httpJwtToken, id);
        /// <summary>
        /// The subscription id is wrapped as a query value named "id" and passed with the token to
        /// the base's generic Get.
        /// </summary>
        public Task<global::Stripe.Subscription> Get(string jwtToken, string id) => Get<global::Stripe.Subscription>(jwtToken, QueryStringValue.Create(nameof(id), id));

        public Task<List<global::Stripe.Subscription>> List() => List(httpJwtToken);
        public Task<List<global::Stripe.Subscription>> List(string jwtToken) => ListStripe(jwtToken);

        /// <summary>
        /// A call with one string, such as List(x), binds to List(string jwtToken), because C#
        /// prefers the candidate that needs no default values. To filter, pass the filters by name,
        /// for example List(status: s).
        /// </summary>
        public Task<List<global::Stripe.Subscription>> List(string collectionMethod = "",
            string customer = "",
            string plan = "",
            string price = "",
            string status = "",
            string testClock = "") => List(httpJwtToken, collectionMethod, customer, plan, price, status, testClock);

        /// <summary>
        /// Each listed filter is passed on even when it is left at its empty default. What
        /// QueryStringValue.Create and ListStripe do with an empty value decides whether that
        /// filter reaches the server.
        /// </summary>
        public Task<List<global::Stripe.Subscription>> List(string jwtToken, string collectionMethod = "",
            string customer = "",
            string plan = "",
            string price = "",
            string status = "",
            string testClock = "") => ListStripe<global::Stripe.Subscription>(jwtToken,
            QueryStringValue.Create("collectionMethod", collectionMethod),
            QueryStringValue.Create("customer", customer),
            QueryStringValue.Create("price", price),
            QueryStringValue.Create("status", status),
            QueryStringValue.Create("testClock", testClock));

        public Task<global::Stripe.Subscription> Create(global::Stripe.Subscription model) => Create(model, httpJwtToken);
        /// <summary>
        /// The base. prefix is required: without it, this call would resolve to this same overload
        /// and recurse without end.
        /// </summary>
        public Task<global::Stripe.Subscription> Create(global::Stripe.Subscription model, string jwtToken) => base.Create(model, jwtToken);

        public Task<global::Stripe.Subscription> Update(global::Stripe.Subscription model) => Update(model, httpJwtToken);
        /// <summary>
        /// As with Create, base. keeps the call from resolving back to this method.
        /// </summary>
        public Task<global::Stripe.Subscription> Update(global::Stripe.Subscription model, string jwtToken) => base.Update(model, jwtToken);

        public Task<global::Stripe.Subscription> Delete(string id) => Delete(httpJwtToken, id);
        /// <summary>
        /// Wrapping the id in a QueryStringValue means the call no longer matches this two-string
        /// overload, so it reaches the inherited Delete.
        /// </summary>
        public Task<global::Stripe.Subscription> Delete(string jwtToken, string id) => Delete(jwtToken, QueryStringValue.Create(nameof(id), id));

    }

}
