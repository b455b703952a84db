/*
 * Client wrapper for Stripe Price endpoints: get, list, create, update and search. Get and the
 * parameterless List pass no JWT, whereas filtered listing, create, update and search forward the
 * inherited httpJwtToken when no token is given. Query filters are built as QueryStringValue
 * items, and only the optional ones that are present are added.
 */
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using CYTARIX.Client.Factories;
using CYTARIX.Client.Registration;
using Stripe;

namespace CYTARIX.Client.Controllers
{
    public class PriceController : ApiController<Price>, IControllerAuthCreate<Price>, IControllerAuthUpdate<Price>, IControllerListStripe<Price>
    {
        public PriceController(IServiceProvider serviceProvider, PerformanceClientOptions performanceClientOptions, IHttpClientFactory httpClientFactory, UrlFactory urlFactory, JsonSerializerSettings jsonSerializerSettings) : base(serviceProvider, performanceClientOptions, httpClientFactory, urlFactory, jsonSerializerSettings)
        {
        }

        /// <summary>
        /// Get sends only the id query value and no token.
        /// </summary>
        public Task<Price> Get(string id)
        {
            return Get<Price>(
            QueryStringValue.Create(nameof(id), id));
        }

        /// <summary>
        /// A bare List() binds here and lists without filters; a call naming active or product
        /// binds to the overload below, where active defaults to true.
        /// </summary>
        public Task<List<Price>> List() => ListStripe();

        public Task<List<Price>> List(bool active = true, string product = null) => List(httpJwtToken, active, product);

        public Task<List<Price>> List(string jwtToken, bool active = true, string product = null)
        {
            List<QueryStringValue> querystringValues = new List<QueryStringValue>
            {
                QueryStringValue.Create(nameof(active), active.ToString())
            };
            if (product != null)
            {
                querystringValues.Add(QueryStringValue.Create(nameof(product), product));
            }

            return ListStripe<Price>(jwtToken, querystringValues.ToArray());
        }

        public Task<Price> Create(Price model) => Create(model, httpJwtToken);

        public Task<Price> Create(Price model, string jwtToken)
        {
            return base.Create(model, jwtToken);
        }

        public Task<Price> Update(Price model) => Update(model, httpJwtToken);

        public Task<Price> Update(Price model, string jwtToken)
        {
            return base.Update(model, jwtToken);
        }

        public Task<Price> Search(string query, [FromQuery] long? limit, [FromQuery] string? page) => Search(httpJwtToken, query, limit, page);

        public async Task<Price> Search(string jwtToken, string query, [FromQuery] long? limit, [FromQuery] string? page)
        {
            // A null, empty or whitespace query is rejected with ArgumentNullException before any
            // request is built.
            if (string.IsNullOrWhiteSpace(query))
            {
                throw new ArgumentNullException(nameof(query));
            }

            List<QueryStringValue> queryStringValues = new List<QueryStringValue>() {
               QueryStringValue.Create(nameof(query), query)
            };

            // limit and page are optional paging values added only when present; for example,
            // limit 10 with no page sends the query plus limit as the text 10.
            if (limit != null)
            {
                queryStringValues.Add(QueryStringValue.Create(nameof(limit), limit.Value.ToString()));
            }

            if (page != null)
            {
                queryStringValues.Add(QueryStringValue.Create(nameof(page), page));
            }
            (HttpResponseMessage response, Price entity) = await Send<Price>(HttpMethod.Get, nameof(Search), jwtToken, queryStringValues.ToArray());
            return entity;
        }
    }
}
