/*
 * Manages Stripe cards that belong to a customer. Every operation puts customerId into the query
 * values next to any id or paging value. Each operation has one overload using the inherited
 * httpJwtToken and one taking an explicit token.
 */
using Newtonsoft.Json;
using CYTARIX.Client.Factories;
using CYTARIX.Client.Registration;
using Stripe;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace CYTARIX.Client.Controllers
{
    public class CardController : ApiController<Card>
    {
        public CardController(IServiceProvider serviceProvider, PerformanceClientOptions performanceClientOptions, IHttpClientFactory httpClientFactory, UrlFactory urlFactory, JsonSerializerSettings jsonSerializerSettings) 
            : base(serviceProvider, performanceClientOptions, httpClientFactory, urlFactory, jsonSerializerSettings)
        {
        }

        public async Task<Card> Get(string customerId, string id)
            => await Get(httpJwtToken, customerId, id);
        public async Task<Card> Get(string jwtToken, string customerId, string id)
        {
            // The keys come from nameof, so the query carries "customerId" and "id".
            return await Get<Card>(jwtToken, QueryStringValue.Create(nameof(customerId), customerId), QueryStringValue.Create(nameof(id), id));
        }

        public async Task<List<Card>> List(string customerId, long limit, string startingAfter, string endingBefore)
            => await List(httpJwtToken, customerId, limit, startingAfter, endingBefore);
        public async Task<List<Card>> List(string jwtToken, string customerId, long limit, string startingAfter, string endingBefore)
        {
            // Goes through ListStripe, so the result is a plain List<Card> rather than a
            // PagedResult. limit becomes its decimal string, and startingAfter and endingBefore
            // are passed to QueryStringValue.Create even when null.
            return await ListStripe<Card>(jwtToken, QueryStringValue.Create(nameof(customerId), customerId), QueryStringValue.Create(nameof(limit), limit.ToString()),
                QueryStringValue.Create(nameof(startingAfter), startingAfter), QueryStringValue.Create(nameof(endingBefore), endingBefore));
        }


        public async Task<Card> Create(string customerId, Card card)
            => await Create(httpJwtToken, customerId, card);
        public async Task<Card> Create(string jwtToken, string customerId, Card card)
        {
            // None of this class's own Create overloads fit (Card, string, QueryStringValue). The
            // call therefore resolves to the base Create, which posts the card with customerId in
            // the query and returns the entity without statistics.
            return await Create(card, jwtToken, QueryStringValue.Create(nameof(customerId), customerId));
        }

        public async Task<Card> Update(string customerId, Card card)
            => await Update(httpJwtToken, customerId, card);
        public async Task<Card> Update(string jwtToken, string customerId, Card card)
        {
            // As with Create, this resolves to the base Update, which sends a PUT with customerId
            // in the query.
            return await Update(card, jwtToken, QueryStringValue.Create(nameof(customerId), customerId));
        }

        public async Task<Card> Delete(string customerId, string id)
            => await Delete(httpJwtToken, customerId, id);
        public async Task<Card> Delete(string jwtToken, string customerId, string id)
        {
            // Resolves to the base Delete(jwtToken, params), since both customerId and id must
            // travel as query values.
            return await Delete(jwtToken, QueryStringValue.Create(nameof(customerId), customerId), QueryStringValue.Create(nameof(id), id));
        }
    }
}
