/*
 * Client wrapper for the user web API: each public method turns its arguments into one HTTP call
 * through the inherited GetResponseS, SendS or List helpers, naming the server action by string
 * and passing values as query-string entries or as a request body. Most operations come in pairs,
 * where the overload without a token argument forwards to the one that takes it, supplying the
 * controller's httpJwtToken. Results come back wrapped in StatisticsContainer or PagedResult. Get
 * is the one method that reads the returned JSON itself, choosing which identity class to build
 * from its identityTypeEnum field.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CYTARIX.Client.Factories;
using CYTARIX.Client.Model;
using CYTARIX.Client.Model.User;
using IdentityTypes = CYTARIX.Data.User.IdentityTypes;
using CYTARIX.Data.Web.GetStarted;
using CYTARIX.Data.Web.User;
using CYTARIX.Client.Registration;
using CreateAnalystModel = CYTARIX.Client.Model.User.CreateAnalystModel;
using CreateSalesModel = CYTARIX.Client.Model.User.CreateSalesModel;
using UpdateContactSettingsRequestModel = CYTARIX.Client.Model.User.UpdateContactSettingsRequestModel;

namespace CYTARIX.Client.Controllers
{
    public class UserController : ApiController<AnonymousIdentity>
    {
        /// <summary>
        /// All dependencies are handed unchanged to the base, together with nameof(UserController),
        /// so renaming the class also changes that string argument.
        /// </summary>
        public UserController(IServiceProvider serviceProvider, PerformanceClientOptions performanceClientOptions, IHttpClientFactory httpClientFactory, UrlFactory urlFactory, JsonSerializerSettings jsonSerializerSettings) : base(serviceProvider, performanceClientOptions, httpClientFactory, urlFactory, jsonSerializerSettings, nameof(UserController))
        {
        }

        /// <summary>
        /// Convenience overload that supplies httpJwtToken; the same forwarding pattern recurs for
        /// nearly every operation below.
        /// </summary>
        public async Task<StatisticsContainer<object>> Get(string userID = null)
            => await Get(httpJwtToken, userID);
        /// <summary>
        /// Returns the user as a plain object whose runtime type depends on the server's
        /// identityTypeEnum field, so callers must test or cast the Entity.
        /// </summary>
        public async Task<StatisticsContainer<object>> Get(string jwtToken, string userID = null)
        {
            // A null userID is still handed to QueryStringValue.Create unchanged.
            var response = await GetResponseS<dynamic>("Get", jwtToken,
                QueryStringValue.Create("userID", userID));

            // Entity is dynamic here, so jObjectUser is dynamic too and identityTypeEnum can be
            // read without a declared property; the raw text is parsed again by whichever branch
            // deserializes it.
            var jObjectUser = JObject.Parse(response.Entity);
            // Enum.Parse expects a member name such as "Sales" (or a numeric string) and throws if
            // the field is missing or matches nothing.
            var identityType = Enum.Parse(typeof(IdentityTypes),
                (string)jObjectUser.identityTypeEnum);

            // For example, identityTypeEnum "Developer" parses to IdentityTypes.Developer and the
            // same JSON is deserialized as DeveloperIdentity.
            switch (identityType)
            {
                case IdentityTypes.Analyst:
                    return new StatisticsContainer<object>(response.Statistics,
                        JsonConvert.DeserializeObject<AnalystIdentity>(response.Entity));
                case IdentityTypes.User:
                    return new StatisticsContainer<object>(response.Statistics,
                        JsonConvert.DeserializeObject<UserIdentity>(response.Entity));
                case IdentityTypes.Developer:
                    return new StatisticsContainer<object>(response.Statistics,
                        JsonConvert.DeserializeObject<DeveloperIdentity>(response.Entity));
                case IdentityTypes.Sales:
                    return new StatisticsContainer<object>(response.Statistics,
                        JsonConvert.DeserializeObject<SalesIdentity>(response.Entity));
                default:
                    // Reached when the parsed value is none of the four listed members.
                    throw new ArgumentException($"Unknown identity type: {identityType}");

            }
        }
        public async Task<StatisticsContainer<string>> GetUserID()
            => await GetUserID(httpJwtToken);
        /// <summary>
        /// Unlike Get, no query string is added, so the server decides which user the token
        /// identifies.
        /// </summary>
        public async Task<StatisticsContainer<string>> GetUserID(string jwtToken)
            => await GetResponseS<string>("GetUserID", jwtToken);
        public async Task<StatisticsContainer<AnonymousIdentity>> GetMyUser()
            => await GetMyUser(httpJwtToken);
        /// <summary>
        /// Deserializes straight into AnonymousIdentity, without the per-type choice that Get
        /// makes.
        /// </summary>
        public async Task<StatisticsContainer<AnonymousIdentity>> GetMyUser(string jwtToken)
            => await GetResponseS<AnonymousIdentity>("GetMyUser", jwtToken);

        public Task<StatisticsContainer<PhoneValidationCodeResponseModel>> SetPhoneValidationCode(string phoneNumber)
            => SetPhoneValidationCode(phoneNumber, httpJwtToken);

        /// <summary>
        /// The phone number travels only as a query-string value; the body argument is null.
        /// </summary>
        public async Task<StatisticsContainer<PhoneValidationCodeResponseModel>> SetPhoneValidationCode(string phoneNumber, string jwtToken)
        {
            return await SendS<PhoneValidationCodeResponseModel>(HttpMethod.Post, "SetPhoneValidationCode", null, null, jwtToken,
                QueryStringValue.Create("phoneNumber", phoneNumber));
        }

        public Task<StatisticsContainer<TextValidationCodeResponseModel>> SetTextValidationCode(string textNumber)
            => SetTextValidationCode(textNumber, httpJwtToken);

        /// <summary>
        /// Same shape as SetPhoneValidationCode, with the value sent as textNumber.
        /// </summary>
        public async Task<StatisticsContainer<TextValidationCodeResponseModel>> SetTextValidationCode(string textNumber, string jwtToken)
        {
            return await SendS<TextValidationCodeResponseModel>(HttpMethod.Post, "SetTextValidationCode", null, null, jwtToken,
                QueryStringValue.Create("textNumber", textNumber));
        }

        public Task<StatisticsContainer<EmailValidationCodeResponseModel>> SetEmailValidationCode(string email)
            => SetEmailValidationCode(email, httpJwtToken);

        /// <summary>
        /// Same shape again, with the address sent under the email key.
        /// </summary>
        public async Task<StatisticsContainer<EmailValidationCodeResponseModel>> SetEmailValidationCode(string email, string jwtToken)
        {
            return await SendS<EmailValidationCodeResponseModel>(HttpMethod.Post, "SetEmailValidationCode", null, null, jwtToken,
                QueryStringValue.Create("email", email));
        }

        public Task<StatisticsContainer<GetContactVerificationResponseModel>> GetContactSettings(GetContactVerificationRequestModel getContactConfirmationRequest)
            => GetContactSettings(getContactConfirmationRequest, httpJwtToken);

        /// <summary>
        /// Despite the Get prefix, this is a POST that carries the request model as its body.
        /// </summary>
        public async Task<StatisticsContainer<GetContactVerificationResponseModel>> GetContactSettings(GetContactVerificationRequestModel getContactConfirmationRequest, string jwtToken)
        {
            return await SendS<GetContactVerificationResponseModel>(HttpMethod.Post, "GetContactSettings", getContactConfirmationRequest, jwtToken);
        }

        public Task<StatisticsContainer<object>> Update(dynamic identity, IdentityTypes identityType = IdentityTypes.User)
            => Update(httpJwtToken, identity, identityType);
        /// <summary>
        /// identity is dynamic, so any object can be sent as the PUT body; the type goes by name,
        /// e.g. IdentityTypes.Analyst becomes identityType=Analyst.
        /// </summary>
        public async Task<StatisticsContainer<object>> Update(string jwtToken, dynamic identity, IdentityTypes identityType = IdentityTypes.User)
        {
            return await SendS<object>(HttpMethod.Put, "Update", identity, jwtToken: jwtToken,
                queryStrings: QueryStringValue.Create("identityType", Enum.GetName(identityType)));
        }


        /// <summary>
        /// Defaults mirror the token-taking overload: a User identity and hardDelete false.
        /// </summary>
        public Task<StatisticsContainer<int>> Delete(dynamic identity, IdentityTypes identityType = IdentityTypes.User, bool hardDelete = false)
            => Delete(httpJwtToken, identity, identityType, hardDelete);


        public async Task<StatisticsContainer<int>> Delete(string jwtToken, dynamic identity, IdentityTypes identityType = IdentityTypes.User, bool hardDelete = false)
        {
            // Sent with PUT like Update, with the identity as body and both identityType and
            // hardDelete as query-string values.
            return await SendS<int>(HttpMethod.Put, "Delete", identity, jwtToken: jwtToken,
                          queryStrings: new[]
                          {
                              QueryStringValue.Create("identityType", Enum.GetName(identityType)),
                              QueryStringValue.Create("hardDelete", hardDelete)
                          });
        }
        public Task<StatisticsContainer<UpdateContactSettingsResponseModel>> UpdateContactSettings(UpdateContactSettingsRequestModel updateContactSettingsModel)
            => UpdateContactSettings(updateContactSettingsModel, httpJwtToken);

        /// <summary>
        /// The contact settings request is sent as the PUT body.
        /// </summary>
        public async Task<StatisticsContainer<UpdateContactSettingsResponseModel>> UpdateContactSettings(UpdateContactSettingsRequestModel updateContactSettingsModel, string jwtToken)
        {
            return await SendS<UpdateContactSettingsResponseModel>(HttpMethod.Put, "UpdateContactSettings", updateContactSettingsModel, jwtToken);
        }

        public Task<StatisticsContainer<UpdateAccountDetailsResponseModel>> UpdateAccountDetails(UpdateAccountDetailsRequestModel updateAcountDetails)
            => UpdateAccountDetails(updateAcountDetails, httpJwtToken);

        /// <summary>
        /// The account details model is the PUT body; the typed response model is returned as is.
        /// </summary>
        public async Task<StatisticsContainer<UpdateAccountDetailsResponseModel>> UpdateAccountDetails(UpdateAccountDetailsRequestModel updateAcountDetails, string jwtToken)
        {
            return await SendS<UpdateAccountDetailsResponseModel>(HttpMethod.Put, "UpdateAccountDetails", updateAcountDetails, jwtToken);
        }

        public Task<StatisticsContainer<bool>> VerifyAccountDetails(VerifyAccountDetailsModel verifyAccountDetailsModel)
            => VerifyAccountDetails(verifyAccountDetailsModel, httpJwtToken);

        /// <summary>
        /// The Entity of the result is the bool the server returns for the submitted details.
        /// </summary>
        public async Task<StatisticsContainer<bool>> VerifyAccountDetails(VerifyAccountDetailsModel verifyAccountDetailsModel, string jwtToken)
        {
            return await SendS<bool>(HttpMethod.Put, "VerifyAccountDetails", verifyAccountDetailsModel, jwtToken);
        }

        /// <summary>
        /// Passes null in the token position and has no token-taking overload, so only the email
        /// address identifies the request.
        /// </summary>
        public async Task<StatisticsContainer<string>> ForgotPassword(string emailAddress)
            => await SendS<string>(HttpMethod.Put, "ForgotPassword", null, null, null, QueryStringValue.Create("emailAddress", emailAddress));

        /// <summary>
        /// No token argument is given at all; the model is the only input.
        /// </summary>
        public async Task<StatisticsContainer<bool>> VerifyForgotPassword(VerifyForgotPasswordModel verifyForgotPasswordModel)
            => await SendS<bool>(HttpMethod.Put, "VerifyForgotPassword", verifyForgotPasswordModel);

        /// <summary>
        /// Page values are sent as strings, e.g. startPage 2 and pageSize 25 become "2" and "25";
        /// no action name is passed, unlike ListAnalysts.
        /// </summary>
        public async Task<PagedResult<JToken>> List(int startPage, int pageSize)
            => await List<JToken>(httpJwtToken, QueryStringValue.Create("startPage", startPage.ToString()), QueryStringValue.Create("pageSize", pageSize.ToString()));

        /// <summary>
        /// Same as the overload above, but with an explicit token.
        /// </summary>
        public async Task<PagedResult<JToken>> List(string jwtToken, int startPage, int pageSize)
            => await List<JToken>(jwtToken, QueryStringValue.Create("startPage", startPage.ToString()), QueryStringValue.Create("pageSize", pageSize.ToString()));

        /// <summary>
        /// Passes "ListAnalysts" as the action and deserializes each item as AnalystIdentity.
        /// </summary>
        public async Task<PagedResult<AnalystIdentity>> ListAnalysts(int startPage, int pageSize)
            => await List<AnalystIdentity>(httpJwtToken, "ListAnalysts", QueryStringValue.Create("startPage", startPage.ToString()), QueryStringValue.Create("pageSize", pageSize.ToString()));

        public async Task<PagedResult<AnalystIdentity>> ListAnalysts(string jwtToken, int startPage, int pageSize)
            => await List<AnalystIdentity>(jwtToken, "ListAnalysts", QueryStringValue.Create("startPage", startPage.ToString()), QueryStringValue.Create("pageSize", pageSize.ToString()));

        /// <summary>
        /// Uses the "ListSales" action with SalesIdentity items.
        /// </summary>
        public async Task<PagedResult<SalesIdentity>> ListSales(int startPage, int pageSize)
            => await List<SalesIdentity>(httpJwtToken, "ListSales", QueryStringValue.Create("startPage", startPage.ToString()), QueryStringValue.Create("pageSize", pageSize.ToString()));

        public async Task<PagedResult<SalesIdentity>> ListSales(string jwtToken, int startPage, int pageSize)
            => await List<SalesIdentity>(jwtToken, "ListSales", QueryStringValue.Create("startPage", startPage.ToString()), QueryStringValue.Create("pageSize", pageSize.ToString()));

        /// <summary>
        /// Also yields SalesIdentity items, but from the "ListSalesManager" action.
        /// </summary>
        public async Task<PagedResult<SalesIdentity>> ListSalesManager(int startPage, int pageSize)
            => await List<SalesIdentity>(httpJwtToken, "ListSalesManager", QueryStringValue.Create("startPage", startPage.ToString()), QueryStringValue.Create("pageSize", pageSize.ToString()));

        public async Task<PagedResult<SalesIdentity>> ListSalesManager(string jwtToken, int startPage, int pageSize)
            => await List<SalesIdentity>(jwtToken, "ListSalesManager", QueryStringValue.Create("startPage", startPage.ToString()), QueryStringValue.Create("pageSize", pageSize.ToString()));



        public async Task<StatisticsContainer<LoginResponseModel>> Impersonate(string customerName)
            => await Impersonate(customerName, httpJwtToken);

        /// <summary>
        /// The customer name goes as a query-string value; the result is a LoginResponseModel, the
        /// same type Unimpersonate returns.
        /// </summary>
        public async Task<StatisticsContainer<LoginResponseModel>> Impersonate(string customerName, string jwtToken)
        {
            return await SendS<LoginResponseModel>(HttpMethod.Post, "Impersonate", null, null, jwtToken,
                                 QueryStringValue.Create("customerName", customerName));
        }

        public async Task<StatisticsContainer<LoginResponseModel>> Unimpersonate()
          => await Unimpersonate(httpJwtToken);
        /// <summary>
        /// A POST with no body and no query-string values.
        /// </summary>
        public async Task<StatisticsContainer<LoginResponseModel>> Unimpersonate(string jwtToken)
        {
            return await SendS<LoginResponseModel>(HttpMethod.Post, "Unimpersonate", null, jwtToken);
        }

        public Task<bool> IsImpersonating()
            => IsImpersonating(httpJwtToken);
        /// <summary>
        /// Returns only the Entity, so the statistics from the response are dropped.
        /// </summary>
        public async Task<bool> IsImpersonating(string jwtToken)
        {
            var response = await SendS<bool>(HttpMethod.Post, "IsImpersonating", null, jwtToken);
            return response.Entity;
        }

        #region createUser

        /// <summary>
        /// Has no overload taking a token; httpJwtToken is always used.
        /// </summary>
        public async Task<StatisticsContainer<AnonymousIdentity>> CreateAnonymous(CreateAnonymousModel createAnonymous)
            => await SendS<AnonymousIdentity>(HttpMethod.Post, "CreateAnonymous", createAnonymous, httpJwtToken);

        /// <summary>
        /// Each create method POSTs its model as the body and returns the typed identity the server
        /// sends back.
        /// </summary>
        public async Task<StatisticsContainer<UserIdentity>> CompanyCreateUser(CreateUserModel createUser)
            => await SendS<UserIdentity>(HttpMethod.Post, "CompanyCreateUser", createUser, httpJwtToken);

        public async Task<StatisticsContainer<UserIdentity>> CompanyCreateUser(CreateUserModel createUser, string jwtToken)
            => await SendS<UserIdentity>(HttpMethod.Post, "CompanyCreateUser", createUser, jwtToken);

        /// <summary>
        /// Differs from CompanyCreateUser in its model type and action name, while returning the
        /// same UserIdentity.
        /// </summary>
        public async Task<StatisticsContainer<UserIdentity>> CreateUser(CreateUserAdminModel createUser)
            => await SendS<UserIdentity>(HttpMethod.Post, "CreateUser", createUser, httpJwtToken);

        public async Task<StatisticsContainer<UserIdentity>> CreateUser(CreateUserAdminModel createUser, string jwtToken)
            => await SendS<UserIdentity>(HttpMethod.Post, "CreateUser", createUser, jwtToken);

        /// <summary>
        /// Developer creation follows the same pattern, returning DeveloperIdentity.
        /// </summary>
        public async Task<StatisticsContainer<DeveloperIdentity>> CreateDeveloper(CreateDeveloperModel createDeveloper)
            => await SendS<DeveloperIdentity>(HttpMethod.Post, "CreateDeveloper", createDeveloper, httpJwtToken);

        public async Task<StatisticsContainer<DeveloperIdentity>> CreateDeveloper(CreateDeveloperModel createDeveloper, string jwtToken)
            => await SendS<DeveloperIdentity>(HttpMethod.Post, "CreateDeveloper", createDeveloper, jwtToken);

        /// <summary>
        /// Analyst creation uses the aliased CreateAnalystModel from the client model namespace.
        /// </summary>
        public async Task<StatisticsContainer<AnalystIdentity>> CreateAnalyst(CreateAnalystModel createAnalyst)
            => await SendS<AnalystIdentity>(HttpMethod.Post, "CreateAnalyst", createAnalyst, httpJwtToken);

        public async Task<StatisticsContainer<AnalystIdentity>> CreateAnalyst(CreateAnalystModel createAnalyst, string jwtToken)
            => await SendS<AnalystIdentity>(HttpMethod.Post, "CreateAnalyst", createAnalyst, jwtToken);

        /// <summary>
        /// Sales creation uses the aliased CreateSalesModel and returns SalesIdentity.
        /// </summary>
        public async Task<StatisticsContainer<SalesIdentity>> CreateSales(CreateSalesModel createSales)
            => await SendS<SalesIdentity>(HttpMethod.Post, "CreateSales", createSales, httpJwtToken);

        public async Task<StatisticsContainer<SalesIdentity>> CreateSales(CreateSalesModel createSales, string jwtToken)
            => await SendS<SalesIdentity>(HttpMethod.Post, "CreateSales", createSales, jwtToken);
        #endregion
    }
}
