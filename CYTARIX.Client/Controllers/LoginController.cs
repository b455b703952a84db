using Newtonsoft.Json;
using CYTARIX.Client.Factories;
using CYTARIX.Client.Registration;
using CYTARIX.Data.Web.User;

namespace CYTARIX.Client.Controllers
{
    /// <summary>
    /// Client for the login endpoints; passes the fixed name "LoginController" to the base, unlike
    /// the generic controllers.
    /// </summary>
    public class LoginController : ApiController
    {
        public LoginController(IServiceProvider serviceProvider, PerformanceClientOptions performanceClientOptions, IHttpClientFactory httpClientFactory, UrlFactory urlFactory, JsonSerializerSettings jsonSerializerSettings) : base(serviceProvider, performanceClientOptions, httpClientFactory, urlFactory, jsonSerializerSettings, "LoginController")
        {
        }

        /// <summary>
        /// The login action for producing the user and jwt tokens.
        /// </summary>

        public async Task<LoginResponseModelBase> Login(LoginRequestModel loginModel)
        {
            (HttpResponseMessage httpResponse, LoginResponseModelBase loginResponse) = await Send<LoginResponseModelBase>(HttpMethod.Post, nameof(Login), loginModel);

            // Successful login. We have a plain response. Need full version so we don't have to pass around Login.Controller everywhere.
            if (loginResponse.Status == LoginStatus.Success)
            {
                // The body is read a second time as text because the first parse only filled the
                // base type; the content must still be readable here.
                string stringContent = await httpResponse.Content.ReadAsStringAsync();
                // Re-parsed as the full LoginResponseModel so callers get the complete success
                // payload, not just the status.
                return JsonConvert.DeserializeObject<LoginResponseModel>(stringContent);
            }

            // No good, probably invalid credentials.
            return loginResponse;
        }

        /// <summary>
        /// Overload chosen by argument type: an ApiLoginRequest posts to "LoginProfiler" rather
        /// than to the method name.
        /// </summary>
        public async Task<LoginProfilerResponseModel> Login(ApiLoginRequest loginRequest)
        {
            (HttpResponseMessage httpResponse, LoginProfilerResponseModel loginResponse) = await Send<LoginProfilerResponseModel>(HttpMethod.Post, "LoginProfiler", loginRequest);

            return loginResponse;
        }

        /// <summary>
        /// Used by host to sync users automatically in the <see cref="Data.User.Enumerations.AuthSystem"/> of their choice.
        /// </summary>

        public async Task<LoginResponseModel> LoginSync(LoginRequestModel loginRequest)
        {
            (HttpResponseMessage httpResponse, LoginResponseModel loginResponse) = await Send<LoginResponseModel>(HttpMethod.Post, nameof(LoginSync), loginRequest);
            // Returned as sent back, with no status check, so a failed sync still yields the
            // response model.
            return loginResponse;
        }
    }
}
