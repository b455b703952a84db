/*
 * Typed client for enterprise contacts, offering Get, Create and Update. Each comes as an overload
 * that forwards the inherited httpJwtToken and one that takes a token explicitly and calls the
 * base's GetS, CreateS or UpdateS.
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
    public class PublicEnterpriseContactController : ApiController<EnterpriseContact>
    {
        /// <summary>
        /// The base receives the literal "EnterpriseContactController", not this class's own name.
        /// Anything the base derives from that string follows the literal, and renaming this class
        /// leaves it unchanged.
        /// </summary>
        public PublicEnterpriseContactController(IServiceProvider serviceProvider, 
            PerformanceClientOptions performanceClientOptions, 
            IHttpClientFactory httpClientFactory,
            UrlFactory urlFactory,
            JsonSerializerSettings jsonSerializerSettings)
            : base(serviceProvider, 
            performanceClientOptions, 
            httpClientFactory,
            urlFactory,
            jsonSerializerSettings, 
            "EnterpriseContactController")
        {
        }

        public Task<StatisticsContainer<EnterpriseContact>> Get(string encryptedID) => Get(httpJwtToken, encryptedID);
        public async Task<StatisticsContainer<EnterpriseContact>> Get(string jwtToken, string encryptedID)
        {
            // encryptedID is passed to GetS as given, with no check made before the base call.
            return await GetS(jwtToken, encryptedID);
        }

        public Task<StatisticsContainer<EnterpriseContact>> Create(EnterpriseContact enterpriseContact) => Create(enterpriseContact, httpJwtToken);
        public async Task<StatisticsContainer<EnterpriseContact>> Create(EnterpriseContact enterpriseContact, string jwtToken)
        {
            return await CreateS(enterpriseContact, jwtToken);
        }

        public Task<StatisticsContainer<EnterpriseContact>> Update(EnterpriseContact enterpriseContact) => Update(enterpriseContact, httpJwtToken);
        public async Task<StatisticsContainer<EnterpriseContact>> Update(EnterpriseContact enterpriseContact, string jwtToken)
        {
            return await UpdateS(enterpriseContact, jwtToken);
        }
    }
}
