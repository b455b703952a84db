
/*
 * Client for the onboarding endpoints, registered with the base under the name
 * "GetStartedController". The customer list and customer creation calls take no token argument at
 * all. The billing, payment and notification calls follow the usual pattern: a token-less overload
 * forwards the inherited httpJwtToken to an explicit-token overload. Every call except List goes
 * through SendS with a fixed endpoint name and a request model as the body, and each result is a
 * StatisticsContainer of a type specific to that endpoint.
 */
using CYTARIX.Client.Factories;
using CYTARIX.Client.Model;
using CYTARIX.Client.Model.Customers;
using CYTARIX.Client.Registration;
using CYTARIX.Data.Web.GetStarted;

using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace CYTARIX.Client.Controllers
{
    public class GetStartedController : ApiController
    {
        /// <summary>
        /// The final base argument is the controller name; the generic controllers do not pass one.
        /// </summary>
        public GetStartedController(
            IServiceProvider serviceProvider,
            PerformanceClientOptions performanceClientOptions,
            IHttpClientFactory httpClientFactory,
            UrlFactory urlFactory,
            Newtonsoft.Json.JsonSerializerSettings jsonSerializerSettings)
            : base(
                  serviceProvider,
                  performanceClientOptions,
                  httpClientFactory,
                  urlFactory,
                  jsonSerializerSettings,
                  "GetStartedController")
        { }

        public async Task<PagedResult<Customer>> List(int startPage, int pageSize)
        {
            // Unlike the List methods in the other controllers, this one passes no token. Both
            // paging ints are converted to strings before they become query values.
            return await List<Customer>(QueryStringValue.Create("startPage", startPage.ToString()), QueryStringValue.Create("pageSize", pageSize.ToString()));
        }

        public async Task<StatisticsContainer<CreateCustomerResponseModel>> CreateCustomer(CreateCustomerRequestModel createCustomer)
        {
            // This POST goes out without a token argument, using the SendS overload that takes
            // only the method, the endpoint name and the body.
            return await SendS<CreateCustomerResponseModel>(HttpMethod.Post, "CreateCustomer", createCustomer);
        }

        public async Task<StatisticsContainer<int>> UpdateBillingAddress(BillingInfoRequestModel billingInfoRequest) => await UpdateBillingAddress(billingInfoRequest, httpJwtToken);
        public async Task<StatisticsContainer<int>> UpdateBillingAddress(BillingInfoRequestModel billingInfoRequest, string jwtToken)
        {
            // The endpoint's reply is read as an int.
            return await SendS<int>(HttpMethod.Post, "UpdateBillingAddress", billingInfoRequest, jwtToken);
        }

        public async Task<StatisticsContainer<UpdateBillingAnchorDateResponseModel>> UpdateBillingAnchorDate(UpdateBillingAnchorDateRequestModel updateBillingAnchorDateRequest) => await UpdateBillingAnchorDate(updateBillingAnchorDateRequest, httpJwtToken);
        public async Task<StatisticsContainer<UpdateBillingAnchorDateResponseModel>> UpdateBillingAnchorDate(UpdateBillingAnchorDateRequestModel updateBillingAnchorDateRequest, string jwtToken)
        {
            return await SendS<UpdateBillingAnchorDateResponseModel>(HttpMethod.Post, "UpdateBillingAnchorDate", updateBillingAnchorDateRequest, jwtToken);
        }

        public async Task<StatisticsContainer<string>> ConfirmPayment(ConfirmPaymentRequestModel confirmPaymentRequestModel) => await ConfirmPayment(confirmPaymentRequestModel, httpJwtToken);
        public async Task<StatisticsContainer<string>> ConfirmPayment(ConfirmPaymentRequestModel confirmPaymentRequestModel, string jwtToken)
        {
            // The reply is read as a plain string.
            return await SendS<string>(HttpMethod.Post, "ConfirmPayment", confirmPaymentRequestModel, jwtToken);
        }

        public async Task<StatisticsContainer<bool>> UpdateNotifications(AnalysisNotificationModel analysisNotificationModel) => await UpdateNotifications(analysisNotificationModel, httpJwtToken);
        public async Task<StatisticsContainer<bool>> UpdateNotifications(AnalysisNotificationModel analysisNotificationModel, string jwtToken)
        {
            // This is the only call here that uses PUT; the other onboarding calls use POST.
            return await SendS<bool>(HttpMethod.Put, "UpdateNotifications", analysisNotificationModel, jwtToken);
        }
    }
}
