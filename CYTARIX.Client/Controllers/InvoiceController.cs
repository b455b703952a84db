/*
 * Client for invoices, typed to Stripe's Invoice model, which also implements
 * IControllerCRULStripe<Invoice>. Unlike the other controllers, its methods return a bare Invoice
 * or List<Invoice> instead of a StatisticsContainer. The filtered List builds query values only
 * for the arguments that were supplied and passes them to ListStripe. Delete and Upcoming call
 * Send, which returns a response and an entity as a tuple, and they return only the entity.
 */
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using CYTARIX.Client.Factories;
using CYTARIX.Client.Registration;
using Stripe;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace CYTARIX.Client.Controllers
{
    public class InvoiceController : ApiController<Invoice>, IControllerCRULStripe<Invoice>
    {
        public InvoiceController(IServiceProvider serviceProvider, PerformanceClientOptions performanceClientOptions, IHttpClientFactory httpClientFactory, UrlFactory urlFactory, JsonSerializerSettings jsonSerializerSettings) :
            base(serviceProvider, performanceClientOptions, httpClientFactory, urlFactory, jsonSerializerSettings)
        {

        }

        /// <summary>
        /// Retrieves the <see cref="Invoice"/> with the given ID.
        /// </summary>
        /// <param name="id">The identifier of the <see cref="Invoice"/> to be retrieved.</param>
        /// <returns>
        /// The retrieved <see cref="Invoice"/>.
        /// </returns>
        public async Task<Invoice> Get(string id) => await Get(httpJwtToken, id);
        /// <summary>
        /// `new` hides the inherited Get with the same signature. The body must call base.Get
        /// explicitly, because a plain Get(jwtToken, id) call would resolve to this method and
        /// recurse without end.
        /// </summary>
        public async new Task<Invoice> Get(string jwtToken, string id)
        {
            return await base.Get(jwtToken, id);
        }

        public async Task<List<Invoice>> List(string jwtToken)
        {
            // Without filters, this goes straight to the base ListStripe using only the token.
            return await base.ListStripe(jwtToken);
        }
        /// <summary>
        /// Each query key comes from nameof of its parameter, so renaming a parameter also changes
        /// the key the service receives.
        /// </summary>
        public async Task<List<Invoice>> List(
            string jwtToken,
            [FromQuery] string collectionMethod = null,
            [FromQuery] string customerId = null,
            [FromQuery] DateTime? dueDateExact = null,
            [FromQuery] DateTime? greaterThan = null,
            [FromQuery] DateTime? greaterThanOrEqual = null,
            [FromQuery] DateTime? lessThan = null,
            [FromQuery] DateTime? lessThanOrEqual = null,
            [FromQuery] string status = null,
            [FromQuery] string subscription = null
        )
        {
            // Only the filters that are not null are added. With every filter null the array is
            // empty, and ListStripe gets just the token.
            var listQueryStringParameters = new List<QueryStringValue>();

            // The string filters are added before the date filters, so the query values follow
            // this order rather than the order of the parameters.
            if (collectionMethod != null) listQueryStringParameters.Add(QueryStringValue.Create(nameof(collectionMethod), collectionMethod));
            if (customerId != null) listQueryStringParameters.Add(QueryStringValue.Create(nameof(customerId), customerId));
            if (status != null) listQueryStringParameters.Add(QueryStringValue.Create(nameof(status), status));
            if (subscription != null) listQueryStringParameters.Add(QueryStringValue.Create(nameof(subscription), subscription));
            if (dueDateExact != null)
            {
                // Dates use the invariant culture's format, so the text the service receives does
                // not depend on the machine's culture.
                var value = dueDateExact.Value.ToString(CultureInfo.InvariantCulture);
                if (value != null) listQueryStringParameters.Add(QueryStringValue.Create(nameof(dueDateExact), value));
            }
            // The bounds are independent: giving both greaterThan and lessThan adds two separate
            // query values, and nothing here checks that they form a valid range.
            if (greaterThan != null)
            {
                var value = greaterThan.Value.ToString(CultureInfo.InvariantCulture);
                if (value != null) listQueryStringParameters.Add(QueryStringValue.Create(nameof(greaterThan), value));
            }
            if (greaterThanOrEqual != null)
            {
                var value = greaterThanOrEqual.Value.ToString(CultureInfo.InvariantCulture);
                if (value != null) listQueryStringParameters.Add(QueryStringValue.Create(nameof(greaterThanOrEqual), value));
            }
            if (lessThan != null)
            {
                var value = lessThan.Value.ToString(CultureInfo.InvariantCulture);
                if (value != null) listQueryStringParameters.Add(QueryStringValue.Create(nameof(lessThan), value));
            }
            if (lessThanOrEqual != null)
            {
                var value = lessThanOrEqual.Value.ToString(CultureInfo.InvariantCulture);
                if (value != null) listQueryStringParameters.Add(QueryStringValue.Create(nameof(lessThanOrEqual), value));
            }

            // The generic ListStripe<Invoice> overload receives the token plus the collected
            // values as a params-style array.
            return await ListStripe<Invoice>(jwtToken, listQueryStringParameters.ToArray());
        }

        public async Task<Invoice> Create(Invoice model, string jwtToken)
        {
            // The explicit base. call reaches the inherited Create instead of resolving back to
            // this method.
            return await base.Create(model, jwtToken);
        }

        public async Task<Invoice> Update(Invoice model, string jwtToken)
        {
            return await base.Update(model, jwtToken);
        }

        public async Task<Invoice> Delete(string jwtToken, string id, string reason)
        {
            // The endpoint name comes from nameof(Delete). The reason is sent as the body of the
            // DELETE request, the id goes in a query value named "id", and the raw response part
            // of the tuple is discarded.
            var (response, entity) = await Send<Invoice>(HttpMethod.Delete, nameof(Delete), reason, jwtToken, QueryStringValue.Create(nameof(id), id));

            return entity;
        }

        public async Task<Invoice> Upcoming(string jwtToken, string id, string reason)
        {
            // This is a GET to the endpoint named by nameof(Upcoming), with the id in a query
            // value named "id". As with Delete, only the deserialized Invoice is returned.
            var (response, entity) = await Send<Invoice>(HttpMethod.Get, nameof(Upcoming), jwtToken, QueryStringValue.Create(nameof(id), id));

            return entity;
        }
    }
}
