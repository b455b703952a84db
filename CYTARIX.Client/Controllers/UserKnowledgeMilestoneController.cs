/*
 * Creates and updates user knowledge milestone records through the base ApiController's CreateS
 * and UpdateS helpers, returning each result in a StatisticsContainer. Each operation has an
 * overload without a token that forwards the inherited httpJwtToken to the token-taking overload,
 * so both paths end in the same base call. Updates send a separate UserKnowledgeMilestoneUpdate
 * object rather than the milestone itself.
 */
using Newtonsoft.Json;
using CYTARIX.Client.Factories;
using CYTARIX.Client.Model;
using CYTARIX.Client.Model.Customers;
using CYTARIX.Client.Registration;
using CYTARIX.Data.Web.Customers;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace CYTARIX.Client.Controllers;

public class UserKnowledgeMilestoneController : ApiController<UserKnowledgeMilestone>
{
    /// <summary>
    /// All dependencies pass unchanged to the base controller, which keeps them.
    /// </summary>
    public UserKnowledgeMilestoneController(IServiceProvider serviceProvider, PerformanceClientOptions performanceClientOptions, IHttpClientFactory httpClientFactory, UrlFactory urlFactory, JsonSerializerSettings jsonSerializerSettings) : base(serviceProvider, performanceClientOptions, httpClientFactory, urlFactory, jsonSerializerSettings)
    {
    }

    public async Task<StatisticsContainer<UserKnowledgeMilestone>> Create(UserKnowledgeMilestone userKnowledgeMilestone)
    {
        return await Create(userKnowledgeMilestone, httpJwtToken);
    }

    public async Task<StatisticsContainer<UserKnowledgeMilestone>> Create(UserKnowledgeMilestone userKnowledgeMilestone, string jwtToken)
    {
        return await base.CreateS(userKnowledgeMilestone, jwtToken);
    }

    public async Task<StatisticsContainer<UserKnowledgeMilestone>> Update(UserKnowledgeMilestoneUpdate userKnowledgeMilestoneUpdate)
    {

        return await Update(userKnowledgeMilestoneUpdate, httpJwtToken);
    }

    public async Task<StatisticsContainer<UserKnowledgeMilestone>> Update(UserKnowledgeMilestoneUpdate userKnowledgeMilestoneUpdate, string jwtToken)
    {

        return await base.UpdateS<UserKnowledgeMilestoneUpdate, UserKnowledgeMilestone>(userKnowledgeMilestoneUpdate, jwtToken);
    }
}
