/*
 * Client wrapper for Stripe Product endpoints. Create, update and delete forward the inherited
 * httpJwtToken when no token is given, while Get and every listing call pass no JWT. The filtered
 * List turns each supplied option into a query-string value and hands the array to ListStripe.
 */
using Newtonsoft.Json;
using CYTARIX.Client.Factories;
using CYTARIX.Client.Registration;
using Stripe;

namespace CYTARIX.Client.Controllers
{
    public class ProductController : ApiController<Product>, IControllerAuthCreate<Product>, IControllerAuthUpdate<Product>,
        IControllerListStripe<Product>
    {
        public ProductController(IServiceProvider serviceProvider, PerformanceClientOptions performanceClientOptions, IHttpClientFactory httpClientFactory, UrlFactory urlFactory, JsonSerializerSettings jsonSerializerSettings) : base(serviceProvider, performanceClientOptions, httpClientFactory, urlFactory, jsonSerializerSettings)
        {
        }

        public async Task<Product> Get(string id)
        {
            return await Get<Product>(
            QueryStringValue.Create(nameof(id), id));
        }

        /// <summary>
        /// Unlike the other controllers' parameterless lists, this one filters to active products
        /// by delegating to the filtered overload with active set to true.
        /// </summary>
        public async Task<List<Product>> List()
        {
            return await List(active: true);
        }

        public Task<List<Product>> List(bool active = true, List<string>? ids = null, bool? shippable = null, string? type = null, string? url = null)
        {
            // The capacity of 5 matches the five possible filters; active is always included, as
            // True or False.
            List<QueryStringValue> querystringValues = new List<QueryStringValue>(5) {
                QueryStringValue.Create(nameof(active), active.ToString())
            };

            // ids is sent only when it is non-empty, joined by commas, so ids a and b become the
            // single value a,b.
            if (ids != null && ids.Count > 0)
            {
                querystringValues.Add(QueryStringValue.Create(nameof(ids), String.Join(',', ids)));
            }

            if (shippable != null)
            {
                querystringValues.Add(QueryStringValue.Create(nameof(shippable), shippable.Value.ToString()));
            }

            // type and url are skipped when null, empty or whitespace, whereas shippable is sent
            // whenever it has a value.
            if (!String.IsNullOrWhiteSpace(type))
            {
                querystringValues.Add(QueryStringValue.Create(nameof(type), type));
            }

            if (!String.IsNullOrWhiteSpace(url))
            {
                querystringValues.Add(QueryStringValue.Create(nameof(url), url));
            }
            return ListStripe<Product>(querystringValues.ToArray());
        }

        public Task<Product> Create(Product model) => Create(model, httpJwtToken);

        public Task<Product> Create(Product model, string jwtToken) => base.Create(model, jwtToken);

        public Task<Product> Update(Product model) => Update(model, httpJwtToken);

        public Task<Product> Update(Product model, string jwtToken) => base.Update(model, jwtToken);

        public Task<Product> Delete(string id) => Delete(httpJwtToken, id);

        /// <summary>
        /// The id becomes a query value, and the base Delete taking a token and query values
        /// performs the request.
        /// </summary>
        public Task<Product> Delete(string jwtToken, string id) => Delete(jwtToken,
            QueryStringValue.Create(nameof(id), id));
    }
}
