/*
 * Exposes the statistics helpers of ApiController<TModel> as public Get, Create, Update and Delete
 * methods. Each has one overload that uses the inherited httpJwtToken and one that takes an
 * explicit token.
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
    /// Authenticated CRU API controller.
    /// </summary>
    public class AuthCRUApiController<TModel> : ApiController<TModel>
        where TModel : class
    {
        /// <summary>
        /// controllerOverride passes through unchanged, so null still falls back to the model's
        /// type name.
        /// </summary>
        public AuthCRUApiController(IServiceProvider serviceProvider, PerformanceClientOptions performanceClientOptions, IHttpClientFactory httpClientFactory, UrlFactory urlFactory, JsonSerializerSettings jsonSerializerSettings, string controllerOverride = null) 
            : base(serviceProvider, performanceClientOptions, httpClientFactory, urlFactory, jsonSerializerSettings, controllerOverride)
        {

        }

        /// <summary>
        /// These public methods share parameter lists with protected base overloads and hide them.
        /// From this class down, Get(token, id) resolves here and returns a StatisticsContainer,
        /// not a bare entity.
        /// </summary>
        public async Task<StatisticsContainer<TModel>> Get(string id)
            => await Get(httpJwtToken, id);
        public async Task<StatisticsContainer<TModel>> Get(string jwtToken, string id)
        {
            return await GetS(jwtToken, id);
        }

        public async Task<StatisticsContainer<TModel>> Create(TModel createEntity)
            => await Create(createEntity, httpJwtToken);
        public async Task<StatisticsContainer<TModel>> Create(TModel createEntity, string jwtToken)
        {
            return await CreateS(createEntity, jwtToken);
        }


        public async Task<StatisticsContainer<TModel>> Update(TModel updateEntity)
            => await Update(updateEntity, httpJwtToken);
        public async Task<StatisticsContainer<TModel>> Update(TModel updateEntity, string jwtToken)
        {
            // Resolves to the non-generic UpdateS with an empty query-value array, because the
            // generic form's response type cannot be inferred.
            return await UpdateS(updateEntity, jwtToken);
        }

        public async Task<StatisticsContainer<TModel>> Delete(string encryptedID)
            => await Delete(httpJwtToken, encryptedID);
        public async Task<StatisticsContainer<TModel>> Delete(string jwtToken, string encryptedID)
        {
            return await DeleteS(jwtToken, encryptedID);
        }
    }
}
