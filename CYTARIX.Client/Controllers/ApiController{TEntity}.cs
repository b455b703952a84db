/*
 * Gives each API resource a typed set of request helpers over the untyped ApiController, with
 * TEntity as the type the reply is read into. Each method ends in a base call such as Get, Create,
 * Update, Delete, Search, ListStripe, GetResponse or Send. The methods ending in S keep the
 * HttpResponseMessage and wrap its GetStatistics() result with the entity in a
 * StatisticsContainer. The other methods return whatever the untyped call returns. The action name
 * comes from nameof of the plain method, so an S variant targets the same action as its plain
 * twin. Id-based calls send the id under the query key "id", and name-based deletes send it under
 * "name".
 */
using Newtonsoft.Json;
using CYTARIX.Client.Extensions;
using CYTARIX.Client.Factories;
using CYTARIX.Client.Model;
using CYTARIX.Client.Registration;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace CYTARIX.Client.Controllers
{
    /// <summary>
    /// Controller for API entityies.
    /// </summary>
    public class ApiController<TEntity> : ApiController
        where TEntity : class
    {
        /// <summary>
        /// With no override, the controller name is the entity's type name, so
        /// ApiController&lt;Card&gt; targets "Card". A non-null controllerOverride takes its place.
        /// </summary>
        public ApiController(IServiceProvider serviceProvider, PerformanceClientOptions performanceClientOptions, IHttpClientFactory httpClientFactory, UrlFactory urlFactory, JsonSerializerSettings jsonSerializerSettings, string controllerOverride = null) 
            : base(serviceProvider, performanceClientOptions, httpClientFactory, urlFactory, jsonSerializerSettings, controllerOverride ?? typeof(TEntity).Name, null)
        {

        }

        protected virtual async Task<TEntity> Get(string jwtToken, string encryptedID)
        {
            // Calling ToString on a null encryptedID throws NullReferenceException before any
            // request is built.
            return await Get<TEntity>(jwtToken, QueryStringValue.Create("id", encryptedID.ToString()));
        }

        protected virtual async Task<TEntity> Get(string encryptedID)
        {
            // Only queryStringValues is named, so no token argument is passed and the untyped
            // Get's token parameter keeps its default.
            return await Get<TEntity>(queryStringValues: QueryStringValue.Create("id", encryptedID.ToString()));
        }

        protected virtual async Task<StatisticsContainer<TEntity>> GetS(string jwtToken, string encryptedID = null)
        {
            // A null encryptedID leaves this list empty, so the request goes out with no query
            // values instead of throwing like the other id helpers.
            List<QueryStringValue> queryStrings = new();
            if (encryptedID != null)
            {
                queryStrings.Add(QueryStringValue.Create("id", encryptedID));
            }
            // nameof(Get) yields "Get", so this targets the same action as the plain Get. Renaming
            // the Get overloads would change the action sent.
            var (response, entity) = await GetResponse<TEntity>(action: nameof(Get), jwtToken: jwtToken, queryStringValues: queryStrings.ToArray());
            // The response message is used only to read statistics. The entity is returned beside
            // them with no status check here.
            return new StatisticsContainer<TEntity>(response.GetStatistics(), entity);
        }

        protected virtual async Task<StatisticsContainer<TEntity>> GetS(string encryptedID)
        {
            // Unlike the overload above, the token is explicitly null and the id is always added,
            // so a null id throws at ToString.
            var (response, entity) = await GetResponse<TEntity>(action: nameof(Get), jwtToken: null, QueryStringValue.Create("id", encryptedID.ToString()));
            return new StatisticsContainer<TEntity>(response.GetStatistics(), entity);
        }

        /// <summary>
        /// new hides the untyped Search, so callers on this type get a PagedResult&lt;TEntity&gt;
        /// without naming the type argument.
        /// </summary>
        protected virtual new Task<PagedResult<TEntity>> Search(string jwtToken, params QueryStringValue[] queryStringValues)
            => base.Search<TEntity>(jwtToken, queryStringValues);

        /// <summary>
        /// If the first argument is a string, the call binds to the jwtToken overload above, not to
        /// this one. This overload sends a GET to "Search" with a null token and reads the reply as
        /// a single TEntity wrapped with statistics, not as a PagedResult.
        /// </summary>
        protected virtual async Task<StatisticsContainer<TEntity>> Search(params QueryStringValue[] queryStringValues)
        {
            var (response, entity) = await Send<TEntity>(HttpMethod.Get, nameof(Search), jwtToken: null, queryStringValues);
            return new StatisticsContainer<TEntity>(response.GetStatistics(), entity);
        }

        protected virtual async Task<List<TEntity>> ListStripe(string jwtToken)
        {
            return await ListStripe<TEntity>(jwtToken);
        }

        protected virtual async Task<List<TEntity>> ListStripe()
        {
            return await ListStripe<TEntity>();
        }

        protected virtual async Task<TEntity> Create(TEntity model, string jwtToken)
        {
            return await Create<TEntity>(model, jwtToken);
        }

        protected virtual async Task<TEntity> Create(TEntity model)
        {
            return await Create<TEntity>(model);
        }

        protected virtual async Task<StatisticsContainer<TEntity>> CreateS(TEntity model, string jwtToken)
        {
            var (response, entity) = await Send<TEntity>(HttpMethod.Post, nameof(Create), model, jwtToken);
            return new StatisticsContainer<TEntity>(response.GetStatistics(), entity);
        }

        protected virtual async Task<StatisticsContainer<TEntity>> CreateS(TEntity model)
        {
            var (response, entity) = await Send<TEntity>(HttpMethod.Post, nameof(Create), model);
            return new StatisticsContainer<TEntity>(response.GetStatistics(), entity);
        }

        /// <summary>
        /// Query values let a caller scope the create; for example, CardController adds customerId.
        /// </summary>
        protected virtual async Task<TEntity> Create(TEntity model, string jwtToken, params QueryStringValue[] queryStringValues)
        {
            return await Create<TEntity>(model, jwtToken, queryStringValues);
        }

        protected virtual async Task<TEntity> Create(TEntity model, params QueryStringValue[] queryStringValues)
        {
            return await Create<TEntity>(model, queryStringValues);
        }

        protected virtual async Task<StatisticsContainer<TEntity>> CreateS(TEntity model, string jwtToken, params QueryStringValue[] queryStringValues)
        {
            var (response, entity) = await Send<TEntity>(HttpMethod.Post, nameof(Create), model, null, jwtToken, queryStringValues);
            return new StatisticsContainer<TEntity>(response.GetStatistics(), entity);
        }

        protected virtual async Task<StatisticsContainer<TEntity>> CreateS(TEntity model, params QueryStringValue[] queryStringValues)
        {
            var (response, entity) = await Send<TEntity>(HttpMethod.Post, nameof(Create), model, jwtToken: null, queryStringValues);
            return new StatisticsContainer<TEntity>(response.GetStatistics(), entity);
        }

        protected virtual async Task<TEntity> Update(TEntity model, string jwtToken, params QueryStringValue[] queryStringValues)
        {
            return await Update<TEntity>(model, jwtToken, queryStringValues);
        }

        protected virtual async Task<TEntity> Update(TEntity model, params QueryStringValue[] queryStringValues)
        {
            return await Update<TEntity>(model, queryStringValues);
        }

        protected virtual async Task<StatisticsContainer<TEntity>> UpdateS(TEntity model, string jwtToken, params QueryStringValue[] queryStringValues)
        {
            // PUT to the "Update" action, with the model as the body, followed by the token and
            // query values.
            var (response, entity) = await Send<TEntity>(HttpMethod.Put, nameof(Update), model, jwtToken, queryStringValues);
            return new StatisticsContainer<TEntity>(response.GetStatistics(), entity);
        }

        protected virtual async Task<StatisticsContainer<TEntity>> UpdateS(TEntity model, params QueryStringValue[] queryStringValues)
        {
            var (response, entity) = await Send<TEntity>(HttpMethod.Put, nameof(Update), model, jwtToken: null, queryStringValues);
            return new StatisticsContainer<TEntity>(response.GetStatistics(), entity);
        }


        /// <summary>
        /// The request body type and the reply type can differ: model is sent as TRequestEntity and
        /// the reply is read as TResponseEntity, while the action stays "Update". TResponseEntity
        /// appears in no parameter, so both type arguments must be written out; without them the
        /// non-generic UpdateS is chosen.
        /// </summary>
        protected virtual async Task<StatisticsContainer<TResponseEntity>> UpdateS<TRequestEntity, TResponseEntity>(TRequestEntity model, string jwtToken, params QueryStringValue[] queryStringValues)
        {
            var (response, entity) = await Send<TResponseEntity>(HttpMethod.Put, nameof(Update), model, jwtToken, queryStringValues);
            return new StatisticsContainer<TResponseEntity>(response.GetStatistics(), entity);
        }

        protected virtual async Task<StatisticsContainer<TResponseEntity>> UpdateS<TRequestEntity, TResponseEntity>(TRequestEntity model, params QueryStringValue[] queryStringValues)
        {
            var (response, entity) = await Send<TResponseEntity>(HttpMethod.Put, nameof(Update), model, jwtToken: null, queryStringValues);
            return new StatisticsContainer<TResponseEntity>(response.GetStatistics(), entity);
        }



        /// <summary>
        /// Sends the id under "id" and returns the entity read from the reply, without statistics.
        /// </summary>
        protected virtual async Task<TEntity> Delete(string jwtToken, string encryptedID)
        {
            return await Delete<TEntity>(jwtToken, QueryStringValue.Create("id", encryptedID.ToString()));
        }

        protected virtual async Task<TEntity> Delete(string encryptedID)
        {
            return await Delete<TEntity>(QueryStringValue.Create("id", encryptedID.ToString()));
        }

        protected virtual async Task<StatisticsContainer<TEntity>> DeleteS(string jwtToken, string encryptedID)
        {
            // requestEntity is named null because a DELETE sends no body; the id goes only in the query
            // string.
            var (response, entity) = await Send<TEntity>(HttpMethod.Delete, nameof(Delete), requestEntity: null, jwtToken, QueryStringValue.Create("id", encryptedID.ToString()));
            return new StatisticsContainer<TEntity>(response.GetStatistics(), entity);
        }

        /// <summary>
        /// The token is null here, whereas DeleteByNameS(entityName) forwards httpJwtToken. The
        /// single-argument delete forms therefore differ in what token they send.
        /// </summary>
        protected virtual async Task<StatisticsContainer<TEntity>> DeleteS(string encryptedID)
        {
            var (response, entity) = await Send<TEntity>(HttpMethod.Delete, nameof(Delete), jwtToken: null, QueryStringValue.Create("id", encryptedID.ToString()));
            return new StatisticsContainer<TEntity>(response.GetStatistics(), entity);
        }

        /// <summary>
        /// Uses the same "Delete" action as the id forms; in the request, the only difference is
        /// the query key "name".
        /// </summary>
        protected virtual async Task<TEntity> DeleteByName(string jwtToken, string entityName)
        {
            return await Delete<TEntity>(jwtToken, QueryStringValue.Create("name", entityName));
        }

        protected virtual async Task<TEntity> DeleteByName(string entityName)
        {
            // Forwards the inherited httpJwtToken rather than leaving the token out.
            return await DeleteByName(httpJwtToken, entityName);
        }

        protected virtual async Task<StatisticsContainer<TEntity>> DeleteByNameS(string jwtToken, string entityName)
        {
            // entityName.ToString() throws on a null name, while DeleteByName hands a null name to
            // QueryStringValue.Create unchanged.
            var (response, entity) = await Send<TEntity>(HttpMethod.Delete, nameof(Delete), requestEntity: null, jwtToken, QueryStringValue.Create("name", entityName.ToString()));
            return new StatisticsContainer<TEntity>(response.GetStatistics(), entity);
        }

        protected virtual async Task<StatisticsContainer<TEntity>> DeleteByNameS(string entityName)
        {
            return await DeleteByNameS(httpJwtToken, entityName);
        }

        /// <summary>
        /// Free-form query values allow composite keys; for example, CardController passes
        /// customerId and id together.
        /// </summary>
        protected virtual async Task<TEntity> Delete(string jwtToken, params QueryStringValue[] queryStringValues)
        {
            return await Delete<TEntity>(jwtToken, queryStringValues);
        }

        protected virtual async Task<TEntity> Delete(params QueryStringValue[] queryStringValues)
        {
            return await Delete<TEntity>(queryStringValues);
        }

        protected virtual async Task<StatisticsContainer<TEntity>> DeleteS(string jwtToken, params QueryStringValue[] queryStringValues)
        {
            var (response, entity) = await Send<TEntity>(HttpMethod.Delete, nameof(Delete), requestEntity: null, jwtToken, queryStringValues);
            return new StatisticsContainer<TEntity>(response.GetStatistics(), entity);
        }

        protected virtual async Task<StatisticsContainer<TEntity>> DeleteS(params QueryStringValue[] queryStringValues)
        {
            var (response, entity) = await Send<TEntity>(HttpMethod.Delete, nameof(Delete), jwtToken: null, queryStringValues);
            return new StatisticsContainer<TEntity>(response.GetStatistics(), entity);
        }
    }
}
