/*
 * Client wrapper for Stripe PaymentMethod calls, including attaching a method to a customer and
 * detaching it. Each tokenless overload forwards with the inherited httpJwtToken to an overload
 * that takes the JWT explicitly. Ids and filters travel as query-string values. Create, update and
 * attach send a body object, while detach posts with a null body.
 */
using Newtonsoft.Json;
using CYTARIX.Client.Factories;
using CYTARIX.Client.Registration;
using Stripe;

namespace CYTARIX.Client.Controllers
{
    public class PaymentMethodController : ApiController<PaymentMethod>, IControllerCRULStripe<PaymentMethod>
    {
        public PaymentMethodController(IServiceProvider serviceProvider, PerformanceClientOptions performanceClientOptions, IHttpClientFactory httpClientFactory, UrlFactory urlFactory, JsonSerializerSettings jsonSerializerSettings) : base(serviceProvider, performanceClientOptions, httpClientFactory, urlFactory, jsonSerializerSettings)
        {
        }

        public Task<PaymentMethod> Get(string id) => Get(httpJwtToken, id);

        public Task<PaymentMethod> Get(string jwtToken, string id) => Get<PaymentMethod>(jwtToken,
                QueryStringValue.Create(nameof(id), id));

        public Task<List<PaymentMethod>> List() => List(httpJwtToken);

        public async Task<List<PaymentMethod>> List(string jwtToken)
        {
            return await ListStripe(jwtToken);
        }

        /// <summary>
        /// A bare List() call binds to the parameterless overload, not this one, because C# prefers
        /// the candidate needing no default arguments.
        /// </summary>
        public Task<List<PaymentMethod>> List(string customer = null, string type = null) => List(httpJwtToken, customer, type);

        public async Task<List<PaymentMethod>> List(string jwtToken, string customer = null, string type = null)
        {
            // customer and type are added here even when null, rather than being skipped as the
            // other controllers' filtered lists do.
            return await ListStripe<PaymentMethod>(jwtToken,
                        QueryStringValue.Create(nameof(customer), customer),
                        QueryStringValue.Create(nameof(type), type));
        }

        public Task<PaymentMethod> Create(PaymentMethod model) => Create(model, httpJwtToken);

        public async Task<PaymentMethod> Create(PaymentMethod model, string jwtToken)
        {
            return await base.Create(model, jwtToken);
        }

        public Task<PaymentMethod> Update(PaymentMethod model) => Update(model, httpJwtToken);

        public async Task<PaymentMethod> Update(PaymentMethod model, string jwtToken)
        {
            return await base.Update(model, jwtToken);
        }

        public Task<PaymentMethod> Attach(string id, PaymentMethodAttachOptions model) => Attach(httpJwtToken, id, model);

        /// <summary>
        /// Attach posts the PaymentMethodAttachOptions as the body, with the payment method id in
        /// the query string, and returns the entity the server sends back.
        /// </summary>
        public async Task<PaymentMethod> Attach(string jwtToken, string id, PaymentMethodAttachOptions model)
        {
            (HttpResponseMessage response, PaymentMethod entity) = await Send<PaymentMethod>(HttpMethod.Post, nameof(Attach), model, jwtToken,
                QueryStringValue.Create(nameof(id), id));
            return entity;
        }

        public Task<PaymentMethod> Detach(string id) => Detach(httpJwtToken, id);

        /// <summary>
        /// Detach needs no options, so it posts a null body and identifies the method only by its
        /// id query value.
        /// </summary>
        public async Task<PaymentMethod> Detach(string jwtToken, string id)
        {
            (HttpResponseMessage response, PaymentMethod entity) = await Send<PaymentMethod>(HttpMethod.Post, nameof(Detach), null, jwtToken,
                 QueryStringValue.Create(nameof(id), id));
            return entity;
        }
    }
}
