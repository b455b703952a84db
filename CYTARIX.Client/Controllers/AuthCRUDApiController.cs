/*
 * Redeclares both Delete overloads with new over AuthCRUApiController, forwarding to DeleteS with
 * either the inherited httpJwtToken or an explicit token.
 */
using Newtonsoft.Json;
using CYTARIX.Client.Factories;
using CYTARIX.Client.Model;
using CYTARIX.Client.Registration;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace CYTARIX.Client.Controllers
{
    /// <summary>
    /// Authenticated CRUD API controller.
    /// </summary>
    public class AuthCRUDApiController<TModel> : AuthCRUApiController<TModel>
        where TModel : class
    {
        /// <summary>
        /// Adds no state; every argument goes straight to the base constructor.
        /// </summary>
        public AuthCRUDApiController(IServiceProvider serviceProvider, PerformanceClientOptions performanceClientOptions, IHttpClientFactory httpClientFactory, UrlFactory urlFactory, JsonSerializerSettings jsonSerializerSettings, string controllerOverride = null) 
            : base(serviceProvider, performanceClientOptions, httpClientFactory, urlFactory, jsonSerializerSettings, controllerOverride)
        {

        }

        /// <summary>
        /// These methods are not virtual, so a caller holding the object as
        /// AuthCRUApiController&lt;TModel&gt; reaches the base Delete instead, which makes the same
        /// DeleteS call.
        /// </summary>
        public new async Task<StatisticsContainer<TModel>> Delete(string encryptedID)
            => await Delete(httpJwtToken, encryptedID);
        public new async Task<StatisticsContainer<TModel>> Delete(string jwtToken, string encryptedID)
        {
            return await DeleteS(jwtToken, encryptedID);
        }
    }
}
