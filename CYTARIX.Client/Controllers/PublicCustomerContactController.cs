/*
 * Typed client for public customer contacts. Get, List, Create and Update each pair an overload
 * that forwards the inherited httpJwtToken with one that takes an explicit token. The
 * explicit-token overloads hand off to the generic base's GetS, List, CreateS and UpdateS. The
 * base constructor is called with five arguments, without the controller name string that most of
 * the other controllers pass.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using CYTARIX.Client.Model;
using CYTARIX.Client.Model.Customers;
using CYTARIX.Client.Registration;
using CYTARIX.Client.Factories;

namespace CYTARIX.Client.Controllers
{

    public class PublicCustomerContactController : ApiController<PublicCustomerContact>
    {
        public PublicCustomerContactController(IServiceProvider serviceProvider,
            PerformanceClientOptions performanceClientOptions,
            IHttpClientFactory httpClientFactory,
            UrlFactory urlFactory,
            JsonSerializerSettings jsonSerializerSettings)
            : base(serviceProvider,
            performanceClientOptions,
            httpClientFactory,
            urlFactory,
            jsonSerializerSettings)
        {
        }

        public Task<StatisticsContainer<PublicCustomerContact>> Get(string encryptedID) => Get(httpJwtToken, encryptedID);
        public async Task<StatisticsContainer<PublicCustomerContact>> Get(string jwtToken, string encryptedID)
        {
            // The encrypted ID string is passed to GetS unchanged, with no check made here.
            return await GetS(jwtToken, encryptedID);
        }

        public Task<PagedResult<PublicCustomerContact>> List(int startPage, int pageSize) => List(httpJwtToken, startPage, pageSize);
        public async Task<PagedResult<PublicCustomerContact>> List(string jwtToken, int startPage, int pageSize)
        {
            // The paging numbers go to QueryStringValue.Create as ints, without the ToString the
            // other controllers apply, so turning them into text is left to that method.
            return await List<PublicCustomerContact>(jwtToken, QueryStringValue.Create(nameof(startPage), startPage), QueryStringValue.Create(nameof(pageSize), pageSize));
        }

        public Task<StatisticsContainer<PublicCustomerContact>> Create(PublicCustomerContact customerContact) => Create(customerContact, httpJwtToken);
        public async Task<StatisticsContainer<PublicCustomerContact>> Create(PublicCustomerContact customerContact, string jwtToken)
        {
            // Create and Update differ only in the base helper they call; in both, the whole
            // contact object is handed over along with the token.
            return await CreateS(customerContact, jwtToken);
        }
        
        public Task<StatisticsContainer<PublicCustomerContact>> Update(PublicCustomerContact customerContact) => Update(customerContact, httpJwtToken);
        public async Task<StatisticsContainer<PublicCustomerContact>> Update(PublicCustomerContact customerContact, string jwtToken)
        {
            return await UpdateS(customerContact, jwtToken);
        }
    }
}
