/*
 * Client for problem descriptions that are addressed by an encrypted ID. Get, Create and Delete
 * each have a tokenless overload that forwards the inherited httpJwtToken. Each hands off to an
 * S-suffixed base helper, which returns the entity inside a StatisticsContainer.
 */
using Newtonsoft.Json;
using CYTARIX.Client.Factories;
using CYTARIX.Client.Model;
using CYTARIX.Client.Model.Incidents;
using CYTARIX.Client.Registration;

namespace CYTARIX.Client.Controllers
{
    public class ProblemDescriptionController : ApiController<ProblemDescription>
    {
        public ProblemDescriptionController(IServiceProvider serviceProvider, PerformanceClientOptions performanceClientOptions, IHttpClientFactory httpClientFactory, UrlFactory urlFactory, JsonSerializerSettings jsonSerializerSettings) : base(serviceProvider, performanceClientOptions, httpClientFactory, urlFactory, jsonSerializerSettings)
        {
        }

        /// <summary>
        /// Here the encrypted ID comes before the token, while the base helpers take the token
        /// first, so the arguments are reordered when forwarding.
        /// </summary>
        public Task<StatisticsContainer<ProblemDescription>> Get(string encryptedID) => Get(encryptedID, httpJwtToken);

        public async Task<StatisticsContainer<ProblemDescription>> Get(string encryptedID, string jwtToken)
        {
            return await GetS(jwtToken,
                        encryptedID);
        }

        public Task<StatisticsContainer<ProblemDescription>> Create(ProblemDescription problemDescription) => Create(problemDescription, httpJwtToken);

        public async Task<StatisticsContainer<ProblemDescription>> Create(ProblemDescription problemDescription, string jwtToken)
        {
            return await CreateS(problemDescription, jwtToken);
        }

        /// <summary>
        /// Delete follows the same ordering: ID then token in this class, token then ID for
        /// DeleteS.
        /// </summary>
        public Task<StatisticsContainer<ProblemDescription>> Delete(string encryptedID) => Delete(encryptedID, httpJwtToken);

        public async Task<StatisticsContainer<ProblemDescription>> Delete(string encryptedID, string jwtToken)
        {
            return await DeleteS(jwtToken, encryptedID);
        }
    }
}
