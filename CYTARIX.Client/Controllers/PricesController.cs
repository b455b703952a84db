/*
 * Forwards Price lookups, listings, creation, updates and searches to the ApiController base,
 * turning each method's arguments into QueryStringValue name/value pairs. Create and Update pass
 * the model through unchanged, and only Search rejects bad input before it calls the base.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;

using Stripe;

using CYTARIX.Client.Factories;
using CYTARIX.Client.Registration;

namespace CYTARIX.Client.Controllers
{
    public class PricesController
        : ApiController<Price>, IControllerCRULStripe<Price>
    {
        public PricesController(PerformanceClientOptions performanceClientOptions, IHttpClientFactory httpClientFactory, UrlFactory urlFactory)
            : base(performanceClientOptions, httpClientFactory, urlFactory)
        { }

        /// <summary>
        /// The id is sent as the single query value named "id", with no null check here.
        /// </summary>
        public Task<Price> Get(String id) => base.Get<Price>(QueryStringValue.Create("id", id));

        /// <summary>
        /// A bare List() call binds here, not to the overload below, because C# prefers the
        /// overload that leaves no optional parameters unfilled, so no Active filter is sent.
        /// </summary>
        public Task<List<Price>> List() => this.ListStripe();

        public Task<List<Price>> List(Boolean Active = true, String Product = null)
        {
            // Active.ToString() yields "True" or "False", so List(false) sends Active=False.
            List<QueryStringValue> queryStringValues = new List<QueryStringValue>
            {
                QueryStringValue.Create("Active", Active.ToString())
            };

            if (Product != null)
            {
                queryStringValues.Add(QueryStringValue.Create("Product", Product));
            }

            return base.ListStripe<Price>(queryStringValues.ToArray());
        }

        public Task<Price> Create(Price model)
        {
            return base.Create(model);
        }

        public Task<Price> Update(Price model)
        {
            return base.Update(model);
        }

        public Task<Price> Search(String Query, [FromQuery] long? Limit, [FromQuery] String Page)
        {
            // Null, empty and whitespace-only queries all raise ArgumentNullException before any
            // query value is built.
            if (String.IsNullOrWhiteSpace(Query))
            {
                throw new ArgumentNullException(nameof(Query));
            }

            List<QueryStringValue> queryStringValues = new List<QueryStringValue>
            {
                QueryStringValue.Create("Query", Query)
            };

            if (Limit.HasValue)
            {
                queryStringValues.Add(QueryStringValue.Create("Limit", Limit.Value.ToString()));
            }

            // Only null skips Page, so an empty string is still sent.
            if (Page != null)
            {
                queryStringValues.Add(QueryStringValue.Create("Page", Page));
            }

            return base.Search(queryStringValues.ToArray());
        }
    }
}
