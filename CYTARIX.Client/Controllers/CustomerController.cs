/*
 * Client for the customer endpoints, built on ApiController<Customer>. Each public operation has a
 * token-less overload that forwards the inherited httpJwtToken and an explicit-token overload that
 * does the work. Create and Update go through the base CreateS and UpdateS helpers, Search builds
 * its query string from named values, and GetByID and Balance call SendS with a fixed endpoint
 * name. Every call returns either a PagedResult or a StatisticsContainer.
 */
using CYTARIX.Client.Factories;
using CYTARIX.Client.Model;
using CYTARIX.Client.Model.Customers;
using CYTARIX.Client.Registration;

using Newtonsoft.Json;

using System;
using System.Threading.Tasks;
using System.Net.Http;

namespace CYTARIX.Client.Controllers
{
    public class CustomerController
        : ApiController<Customer>
    {
        public CustomerController(
            IServiceProvider serviceProvider,
            PerformanceClientOptions performanceClientOptions,
            System.Net.Http.IHttpClientFactory httpClientFactory,
            UrlFactory urlFactory,
            JsonSerializerSettings jsonSerializerSettings
        ) : base(serviceProvider, performanceClientOptions, httpClientFactory, urlFactory, jsonSerializerSettings) { }

        public async Task<PagedResult<Customer>> List(int startPage, int pageSize)
        {
            return await List(httpJwtToken, startPage, pageSize);
        }
        public async Task<PagedResult<Customer>> List(string jwtToken, int startPage, int pageSize)
        {
            // Paging values go straight to the base List<Customer>(jwtToken, int, int) overload
            // instead of being wrapped as QueryStringValue objects, as CustomerContactController
            // does.
            return await List<Customer>(jwtToken, startPage, pageSize);
        }

        public async Task<PagedResult<Customer>> Search(string searchTerm, int startPage, int pageSize)
        {
            return await Search(httpJwtToken, searchTerm, startPage, pageSize);
        }
        public async Task<PagedResult<Customer>> Search(string jwtToken, string searchTerm, int startPage, int pageSize)
        {
            // Three query values are sent, "searchTerm", "startPage" and "pageSize", with both
            // ints turned into strings first. For example, a search for "acme" with page 2 and
            // size 25 sends searchTerm=acme, startPage="2" and pageSize="25".
            return await Search<Customer>(jwtToken, QueryStringValue.Create("searchTerm", searchTerm), QueryStringValue.Create("startPage", startPage.ToString()), QueryStringValue.Create("pageSize", pageSize.ToString()));
        }

        public async Task<StatisticsContainer<Customer>> Get() => await Get(httpJwtToken);
        /// <summary>
        /// GetS gets a null encryptedID, so no record ID is sent; CustomerContactController.Get
        /// always supplies one.
        /// </summary>
        public async Task<StatisticsContainer<Customer>> Get(string jwtToken) => await GetS(jwtToken, encryptedID: null);

        public async Task<StatisticsContainer<Customer>> GetByID(string id) => await GetByID(httpJwtToken, id);
        public async Task<StatisticsContainer<Customer>> GetByID(string jwtToken, string id)
        {
            // This SendS overload takes two null arguments before the token and puts the id in a
            // query value named "id". Balance below uses a shorter overload in which the token is
            // the fourth argument.
            return await SendS<Customer>(HttpMethod.Get, "GetByID", null, null, jwtToken, QueryStringValue.Create("id", id));
        }

        public async Task<StatisticsContainer<decimal>> Balance() => await Balance(httpJwtToken);
        /// <summary>
        /// The result is deserialized as a decimal and wrapped in the same StatisticsContainer as
        /// the entity calls.
        /// </summary>
        public async Task<StatisticsContainer<decimal>> Balance(string jwtToken) => await SendS<decimal>(HttpMethod.Get, "Balance", null, jwtToken);


        public async Task<StatisticsContainer<Customer>> Create(Customer customer) => await Create(customer, httpJwtToken);
        public async Task<StatisticsContainer<Customer>> Create(Customer customer, string jwtToken)
        {
            return await CreateS(customer, jwtToken);
        }

        public async Task<StatisticsContainer<Customer>> Update(Customer customer) => await Update(customer, httpJwtToken);
        public async Task<StatisticsContainer<Customer>> Update(Customer customer, string jwtToken)
        {
            return await UpdateS(customer, jwtToken);
        }
    }
}
