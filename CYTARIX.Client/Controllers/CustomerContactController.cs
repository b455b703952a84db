/*
 * Wraps the customer-contact endpoints as typed async calls, handing every request to the
 * ApiController<CustomerContact> base class. Each operation comes as a pair: an overload without a
 * token that passes the inherited httpJwtToken, and an overload that takes an explicit token and
 * makes the base call. Get, Create and Update return StatisticsContainer results from the base
 * helpers whose names end in S, while List returns a PagedResult.
 */
using CYTARIX.Client.Factories;
using CYTARIX.Client.Model;
using CYTARIX.Client.Model.Customers;
using CYTARIX.Client.Registration;

using Newtonsoft.Json;

using System;
using System.Threading.Tasks;

namespace CYTARIX.Client.Controllers
{
    public class CustomerContactController
        : ApiController<CustomerContact>
    {
        public CustomerContactController(
            IServiceProvider serviceProvider,
            PerformanceClientOptions performanceClientOptions,
            System.Net.Http.IHttpClientFactory httpClientFactory,
            UrlFactory urlFactory,
            JsonSerializerSettings jsonSerializerSettings
        ) : base(serviceProvider, performanceClientOptions, httpClientFactory, urlFactory, jsonSerializerSettings) { }

        /// <summary>
        /// The token-less overload reads httpJwtToken when it is called, so it uses whatever token
        /// the base holds at that moment.
        /// </summary>
        public async Task<StatisticsContainer<CustomerContact>> Get(string encryptedID) => await Get(httpJwtToken, encryptedID);
        public async Task<StatisticsContainer<CustomerContact>> Get(string jwtToken, string encryptedID)
        {
            return await GetS(jwtToken, encryptedID);
        }

        public async Task<PagedResult<CustomerContact>> List(int startPage, int pageSize) => await List(httpJwtToken, startPage, pageSize);
        public async Task<PagedResult<CustomerContact>> List(string jwtToken, int startPage, int pageSize)
        {
            // Paging goes out as query values named exactly "startPage" and "pageSize", passed
            // here as ints; CustomerController.Search converts them with ToString first.
            return await List<CustomerContact>(jwtToken, QueryStringValue.Create("startPage", startPage), QueryStringValue.Create("pageSize", pageSize));
        }

        public async Task<StatisticsContainer<CustomerContact>> Create(CustomerContact customerContact) => await Create(customerContact, httpJwtToken);
        /// <summary>
        /// Create and Update take the model first and the token second, while Get and List take the
        /// token first; new overloads must keep this order.
        /// </summary>
        public async Task<StatisticsContainer<CustomerContact>> Create(CustomerContact customerContact, string jwtToken)
        {
            return await CreateS(customerContact, jwtToken);
        }

        public async Task<StatisticsContainer<CustomerContact>> Update(CustomerContact customerContact) => await Update(customerContact, httpJwtToken);
        public async Task<StatisticsContainer<CustomerContact>> Update(CustomerContact customerContact, string jwtToken)
        {
            return await UpdateS(customerContact, jwtToken);
        }
    }
}
