/*
 * Public CRUD and list operations that pass no token. Get, Update and Delete forward to statistics
 * helpers that set jwtToken to null. Create forwards to a Send call with no token argument, and
 * List sends the page as query values.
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
    /// CRUDL API controller.
    /// </summary>
    public class CRUDLApiController<TModel> : ApiController<TModel>
        where TModel : class
    {
        public CRUDLApiController(IServiceProvider serviceProvider, PerformanceClientOptions performanceClientOptions, IHttpClientFactory httpClientFactory, UrlFactory urlFactory, JsonSerializerSettings jsonSerializerSettings, string controllerOverride = null) 
            : base(serviceProvider, performanceClientOptions, httpClientFactory, urlFactory, jsonSerializerSettings, controllerOverride)
        {

        }

        public async Task<PagedResult<TModel>> List(int startPage, int pageSize)
        {
            // The keys come from nameof, giving "startPage" and "pageSize". Unlike the
            // authenticated controller, no token argument is given.
            return await List<TModel>(QueryStringValue.Create(nameof(startPage), startPage.ToString()), QueryStringValue.Create(nameof(pageSize), pageSize.ToString()));
        }

        /// <summary>
        /// Hides the base's protected Get(string), so public callers get statistics along with the
        /// entity.
        /// </summary>
        public async Task<StatisticsContainer<TModel>> Get(string id)
        {
            return await GetS(id);
        }

        public async Task<StatisticsContainer<TModel>> Create(TModel createEntity)
        {
            return await CreateS(createEntity);
        }

        public async Task<StatisticsContainer<TModel>> Update(TModel updateEntity)
        {
            // Resolves to the non-generic UpdateS with no query values and a null token.
            return await UpdateS(updateEntity);
        }

        public async Task<StatisticsContainer<TModel>> Delete(string encryptedID)
        {
            return await DeleteS(encryptedID);
        }
    }
}
