/*
 * Client wrapper for Stripe Plan endpoints covering get, list, create, update and delete, as
 * IControllerCRUDLStripe requires. Tokenless overloads supply the inherited httpJwtToken and
 * forward to the overloads that take a JWT.
 */
using Newtonsoft.Json;
using CYTARIX.Client.Factories;
using CYTARIX.Client.Registration;
using Stripe;

namespace CYTARIX.Client.Controllers
{
    public class PlanController : ApiController<Plan>, IControllerCRUDLStripe<Plan>
    {
        public PlanController(IServiceProvider serviceProvider, PerformanceClientOptions performanceClientOptions, IHttpClientFactory httpClientFactory, UrlFactory urlFactory, JsonSerializerSettings jsonSerializerSettings) : base(serviceProvider, performanceClientOptions, httpClientFactory, urlFactory, jsonSerializerSettings)
        {
        }

        public Task<Plan> Get(string id) => Get(httpJwtToken, id);

        public Task<Plan> Get(string jwtToken, string id) => Get<Plan>(jwtToken,
                QueryStringValue.Create(nameof(id), id));

        public Task<List<Plan>> List() => List(httpJwtToken);

        public Task<List<Plan>> List(string jwtToken) => ListStripe(jwtToken);

        /// <summary>
        /// A bare List() binds to the parameterless overload, which lists without any filters, not
        /// to this one, where Active defaults to true.
        /// </summary>
        public Task<List<Plan>> List(bool Active = true, string? Product = null) => List(httpJwtToken, Active, Product);

        public Task<List<Plan>> List(string jwtToken, bool Active = true, string? Product = null)
        {
            // Active is always sent, as bool.ToString gives True or False, so the filtered list
            // defaults to active plans only; Product is added only when given.
            List<QueryStringValue> querystringValues = new List<QueryStringValue> {
                QueryStringValue.Create(nameof(Active), Active.ToString())
            };
            
            if (Product != null)
            {
                querystringValues.Add(QueryStringValue.Create(nameof(Product), Product));
            }

            return ListStripe<Plan>(jwtToken, querystringValues.ToArray());
        }

        public Task<Plan> Create(Plan plan) => Create(plan, httpJwtToken);

        public Task<Plan> Create(Plan plan, string jwtToken) => base.Create(plan, jwtToken);

        public Task<Plan> Update(Plan plan) => Update(plan, httpJwtToken);

        public Task<Plan> Update(Plan plan, string jwtToken) => base.Update(plan, jwtToken);

        public Task<Plan> Delete(string id) => Delete(httpJwtToken, id);

        /// <summary>
        /// The argument is a QueryStringValue rather than a string, so this calls the base Delete
        /// taking a token and query values instead of recursing into this overload.
        /// </summary>
        public Task<Plan> Delete(string jwtToken, string id) => Delete(jwtToken,
             QueryStringValue.Create(nameof(id), id));
    }
}
