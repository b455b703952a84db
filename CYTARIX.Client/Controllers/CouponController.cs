/*
 * Reads a single Stripe coupon by id, with either the inherited httpJwtToken or an explicit token.
 */
using Newtonsoft.Json;
using CYTARIX.Client.Factories;
using CYTARIX.Client.Registration;
using Stripe;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace CYTARIX.Client.Controllers
{
    public class CouponController : ApiController<Coupon>, IControllerGetStripe<Coupon>
    {
        public CouponController(IServiceProvider serviceProvider, PerformanceClientOptions performanceClientOptions, IHttpClientFactory httpClientFactory, UrlFactory urlFactory, JsonSerializerSettings jsonSerializerSettings) 
            : base(serviceProvider, performanceClientOptions, httpClientFactory, urlFactory, jsonSerializerSettings)
        {
        }

        /// <summary>
        /// This public method hides the base's protected Get(string encryptedID). That method
        /// passes no token argument, while this one forwards httpJwtToken.
        /// </summary>
        public async Task<Coupon> Get(string id)
            => await Get(httpJwtToken, id);
        public async Task<Coupon> Get(string jwtToken, string id)
        {
            // nameof(id) yields the same "id" key that the base id helpers use.
            return await Get<Coupon>(jwtToken, QueryStringValue.Create(nameof(id), id));
        }
    }
}
