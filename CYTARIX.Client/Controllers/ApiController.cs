/*
 * Gives typed controller clients a shared base for calling a remote HTTP API. Each helper builds a
 * relative URL of the form controller/action with an optional query string, adds a bearer token
 * when one is given, and sends the request through a lazily created named HttpClient.
 * handleResponse then turns error status codes into specific exceptions, and otherwise converts
 * the body into the requested type, either directly or by JSON deserialization with the injected
 * settings. Read helpers go through the GET path GetResponse, while Create, Update and Delete go
 * through Send with POST, PUT or DELETE. Helpers whose names end in S pair the result with
 * statistics read from the response message.
 */
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using CYTARIX.Client.Exceptions;
using CYTARIX.Client.Extensions;
using CYTARIX.Client.Factories;
using CYTARIX.Client.Model;
using CYTARIX.Client.Registration;
using System.Text;
using Stripe;
using System.IdentityModel.Tokens.Jwt;
using System.Net;
using System.Reflection;
using System.Globalization;

namespace CYTARIX.Client.Controllers;

/// <summary>
/// Base for per-controller clients: a derived client passes its controller name once and then calls
/// the protected helpers with only an action, a token and query values.
/// </summary>
public class ApiController
{
    /// <summary>
    /// Name passed to IHttpClientFactory.CreateClient; the BaseAddress shown in error messages is
    /// whatever this named client carries.
    /// </summary>
    public const string HttpClientName = "CYTARIXClient";
    /// <summary>
    /// Backing field for _httpClient, null until the first request made by this instance.
    /// </summary>
    protected HttpClient __httpClient;
    private const string bearerPrefix = "Bearer ";

    protected readonly string _controller;

    private readonly IServiceProvider _serviceProvider;
    private readonly IHttpContextAccessor _httpContextAccessor;

    private readonly PerformanceClientOptions _performanceClientOptions;

    private readonly IHttpClientFactory _httpClientFactory;

    protected readonly UrlFactory _urlFactory;
    /// <summary>
    /// Creates the named client on first use and then reuses it for every later request from the
    /// same instance, so the factory is asked only once per controller object.
    /// </summary>
    protected HttpClient _httpClient
    {
        get
        {
            if (__httpClient == null)
            {
                __httpClient = _httpClientFactory.CreateClient(HttpClientName);
            }

            return __httpClient;
        }
    }
    private readonly JsonSerializerSettings _jsonSerializerSettings;
    /// <summary>
    /// Takes the Authorization header of the incoming request and strips "Bearer ", so "Bearer abc"
    /// becomes "abc" and can be re-sent downstream; it needs a current HttpContext, and a missing
    /// header yields an empty string, which makes the senders add no header.
    /// </summary>
    protected string httpJwtToken => _httpContextAccessor.HttpContext.Request.Headers["Authorization"].ToString().Replace(bearerPrefix, string.Empty);

    /// <summary>
    /// Created once in the constructor and used only by getRoles to read role claims for exception
    /// messages.
    /// </summary>
    private JwtSecurityTokenHandler _jwtSecurityTokenHandler;

    /// <summary>
    /// Types read from the module of the Assembly object's own runtime type; handleResponse
    /// converts the body text directly with Convert.ChangeType when the requested type is in this
    /// list, instead of parsing it as JSON.
    /// </summary>
    private List<Type> SystemTypes = Assembly.GetExecutingAssembly().GetType().Module.Assembly.GetExportedTypes().ToList();

    /// <summary>
    /// The controller name is cleaned of "Controller" and "[]", so "UserController" becomes "User";
    /// when no accessor is passed, one is resolved from the service provider and may be null if
    /// none is registered.
    /// </summary>
    public ApiController(IServiceProvider serviceProvider, PerformanceClientOptions performanceClientOptions,
        IHttpClientFactory httpClientFactory, UrlFactory urlFactory, JsonSerializerSettings jsonSerializerSettings,
        string controller, IHttpContextAccessor? httpContextAccessor = null)
    {
        _serviceProvider = serviceProvider;
        _httpContextAccessor = httpContextAccessor ?? serviceProvider.GetService(typeof(IHttpContextAccessor)) as IHttpContextAccessor;
        _performanceClientOptions = performanceClientOptions;
        _httpClientFactory = httpClientFactory;
        //strip off 'controller' part of name, incase it was not done manually
        _controller = controller.Replace("Controller", string.Empty).Replace("[]", string.Empty);

        _urlFactory = urlFactory;
        _jsonSerializerSettings = jsonSerializerSettings;

        _jwtSecurityTokenHandler = new JwtSecurityTokenHandler();
    }

    /// <summary>
    /// Sends the id as the single query value, so for controller "User" the request is GET
    /// User/Get?id=&lt;guid&gt; with the given token.
    /// </summary>
    protected async Task<TResponse?> Get<TResponse>(string jwtToken, Guid id) where TResponse : class
    {
        var (response, entity) = await GetResponse<TResponse>(nameof(Get), jwtToken, new QueryStringValue[] { QueryStringValue.Create(nameof(id), id.ToString()) });
        return entity;
    }

    /// <summary>
    /// Sends no Authorization header, since the null token is passed straight through; unlike
    /// Search and List, it does not fall back to the incoming request's token.
    /// </summary>
    protected async Task<TResponse?> Get<TResponse>(Guid id) where TResponse : class
    {
        var (response, entity) = await GetResponse<TResponse>(nameof(Get), null, new QueryStringValue[] { QueryStringValue.Create(nameof(id), id.ToString()) });
        return entity;
    }

    /// <summary>
    /// Same request as Get by id, but returns the entity together with the statistics that
    /// GetStatistics reads from the response message.
    /// </summary>
    protected async Task<StatisticsContainer<TResponse>?> GetS<TResponse>(string jwtToken, Guid id) where TResponse : class
    {
        var (response, entity) = await GetResponse<TResponse>(nameof(Get), jwtToken, new QueryStringValue[] { QueryStringValue.Create(nameof(id), id.ToString()) });
        return new StatisticsContainer<TResponse>(response.GetStatistics(), entity);
    }

    protected async Task<StatisticsContainer<TResponse>?> GetS<TResponse>(Guid id) where TResponse : class
    {
        var (response, entity) = await GetResponse<TResponse>(nameof(Get), null, new QueryStringValue[] { QueryStringValue.Create(nameof(id), id.ToString()) });
        return new StatisticsContainer<TResponse>(response.GetStatistics(), entity);
    }

    /// <summary>
    /// Calls the Get action with arbitrary query values, in the order given.
    /// </summary>
    protected async Task<TResponse> Get<TResponse>(string jwtToken, params QueryStringValue[] queryStringValues)
        where TResponse : class
    {
        var (response, entity) = await GetResponse<TResponse>(nameof(Get), jwtToken, queryStringValues);
        return entity;
    }

    protected async Task<TResponse> Get<TResponse>(params QueryStringValue[] queryStringValues)
        where TResponse : class
    {
        var (response, entity) = await GetResponse<TResponse>(nameof(Get), null, queryStringValues);
        return entity;
    }

    /// <summary>
    /// Despite the name, this uses the same Get action as Get; only the statistics wrapper differs.
    /// </summary>
    protected async Task<StatisticsContainer<TResponse>> GetAllS<TResponse>(string jwtToken, params QueryStringValue[] queryStringValues)
        where TResponse : class
    {
        var (response, entity) = await GetResponse<TResponse>(nameof(Get), jwtToken, queryStringValues);
        return new StatisticsContainer<TResponse>(response.GetStatistics(), entity);
    }

    protected async Task<StatisticsContainer<TResponse>> GetAllS<TResponse>(params QueryStringValue[] queryStringValues)
        where TResponse : class
    {
        var (response, entity) = await GetResponse<TResponse>(nameof(Get), null, queryStringValues);
        return new StatisticsContainer<TResponse>(response.GetStatistics(), entity);
    }

    /// <summary>
    /// Same GET route as Get; the StripeEntity constraint only narrows which types callers may ask
    /// for.
    /// </summary>
    protected async Task<TResponse> GetStripe<TResponse>(string jwtToken, params QueryStringValue[] queryStringValues)
        where TResponse : StripeEntity
    {
        var (response, entity) = await GetResponse<TResponse>(nameof(Get), jwtToken, queryStringValues);
        return entity;
    }

    protected async Task<TResponse> GetStripe<TResponse>(params QueryStringValue[] queryStringValues)
        where TResponse : StripeEntity
    {
        var (response, entity) = await GetResponse<TResponse>(nameof(Get), null, queryStringValues);
        return entity;
    }

    /// <summary>
    /// Forwards the incoming request's bearer token, so it needs an active HttpContext.
    /// </summary>
    protected Task<PagedResult<TResponse>> Search<TResponse>(params QueryStringValue[] queryStringValues) where TResponse : class
        => Search<TResponse>(httpJwtToken, queryStringValues);

    /// <summary>
    /// Requests controller/Search, deserializes a PagedResult and then overwrites its Statistics
    /// with the values read from the response.
    /// </summary>
    protected async Task<PagedResult<TResponse>> Search<TResponse>(string jwtToken, params QueryStringValue[] queryStringValues) where TResponse : class
    {
        var (response, pagedResult) = await GetResponse<PagedResult<TResponse>>(nameof(Search), jwtToken, queryStringValues);
        pagedResult.Statistics = response.GetStatistics();
        return pagedResult;
    }

    /// <summary>
    /// Paging shortcut that forwards the incoming request's token.
    /// </summary>
    protected Task<PagedResult<TResponse>> List<TResponse>(int startPage, int pageSize) where TResponse : class
        => List<TResponse>(httpJwtToken, startPage, pageSize);

    /// <summary>
    /// For startPage 2 and pageSize 25 the query string becomes ?startPage=2&amp;pageSize=25, since
    /// nameof supplies the parameter names.
    /// </summary>
    protected Task<PagedResult<TResponse>> List<TResponse>(string jwtToken, int startPage, int pageSize) where TResponse : class
        => List<TResponse>(jwtToken, new QueryStringValue[]
        {
            QueryStringValue.Create(nameof(startPage), startPage),
            QueryStringValue.Create(nameof(pageSize), pageSize)
        });

    /// <summary>
    /// Forwards the incoming token and leaves the action null, so the List action is used.
    /// </summary>
    protected Task<PagedResult<TResponse>> List<TResponse>(params QueryStringValue[] queryStringValues) where TResponse : class
        => List<TResponse>(httpJwtToken, queryStringValues);

    protected Task<PagedResult<TResponse>> List<TResponse>(string jwtToken, params QueryStringValue[] queryStringValues) where TResponse : class
        => List<TResponse>(jwtToken, null, queryStringValues);

    /// <summary>
    /// A null action falls back to "List", which lets callers reuse the paging result handling for
    /// other actions that also return a PagedResult.
    /// </summary>
    protected async Task<PagedResult<TResponse>> List<TResponse>(string jwtToken, string action, params QueryStringValue[] queryStringValues) where TResponse : class
    {
        var (response, pagedResult) = await GetResponse<PagedResult<TResponse>>(action ?? nameof(List), jwtToken, queryStringValues);
        pagedResult.Statistics = response.GetStatistics();
        return pagedResult;
    }


    /// <summary>
    /// Expects a plain JSON array from the List action rather than a PagedResult, so no statistics
    /// are attached.
    /// </summary>
    protected async Task<List<TResponse>> ListStripe<TResponse>(string jwtToken, params QueryStringValue[] queryStringValues)
        where TResponse : class
    {
        var (response, pagedResult) = await GetResponse<List<TResponse>>(nameof(List), jwtToken, queryStringValues);
        return pagedResult;
    }

    protected async Task<List<TResponse>> ListStripe<TResponse>(params QueryStringValue[] queryStringValues)
        where TResponse : class
    {
        var (response, pagedResult) = await GetResponse<List<TResponse>>(nameof(List), null, queryStringValues);
        return pagedResult;
    }

    /// <summary>
    /// POSTs model as a JSON body to controller/Create and returns the deserialized reply.
    /// </summary>
    protected async Task<TResponse> Create<TResponse>(object model, string jwtToken,
        params QueryStringValue[] queryStringValues)
        where TResponse : class
    {
        var (response, entity) = await Send<TResponse>(HttpMethod.Post, nameof(Create), model, jwtToken, queryStringValues);
        return entity;
    }

    /// <summary>
    /// Same POST with no Authorization header.
    /// </summary>
    protected async Task<TResponse> Create<TResponse>(object model,
        params QueryStringValue[] queryStringValues)
        where TResponse : class
    {
        var (response, entity) = await Send<TResponse>(HttpMethod.Post, nameof(Create), model, null, queryStringValues);
        return entity;
    }

    /// <summary>
    /// PUTs model as a JSON body to controller/Update.
    /// </summary>
    protected async Task<TResponse> Update<TResponse>(object model, string jwtToken, params QueryStringValue[] queryStringValues)
        where TResponse : class
    {
        var (response, entity) = await Send<TResponse>(HttpMethod.Put, nameof(Update), model, jwtToken, queryStringValues);
        return entity;
    }

    protected async Task<TResponse> Update<TResponse>(object model, params QueryStringValue[] queryStringValues)
        where TResponse : class
    {
        var (response, entity) = await Send<TResponse>(HttpMethod.Put, nameof(Update), model, null, queryStringValues);
        return entity;
    }

    /// <summary>
    /// Sends DELETE to controller/Delete with no body; identifying values go only in the query
    /// string.
    /// </summary>
    protected async Task<TResponse> Delete<TResponse>(string jwtToken, params QueryStringValue[] queryStringValues)
        where TResponse : class
    {
        var (response, entity) = await Send<TResponse>(HttpMethod.Delete, nameof(Delete), null, jwtToken, queryStringValues);
        return entity;
    }

    protected async Task<TResponse> Delete<TResponse>(params QueryStringValue[] queryStringValues)
        where TResponse : class
    {
        var (response, entity) = await Send<TResponse>(HttpMethod.Delete, nameof(Delete), null, queryStringValues);
        return entity;
    }

    /// <summary>
    /// Accepts names and values as a flat list, for example ("id", "5", "name", "x y"), which
    /// becomes id=5 and name=x+y because each value passes through the encoding Create; an odd
    /// count or null throws before anything is sent.
    /// </summary>
    protected async Task<TEntity> GetResponse<TEntity>(string action, string? jwtToken = null,
        params string[]? queryStringValues) where TEntity : class
    {
        if (queryStringValues == null || queryStringValues.Length % 2 != 0)
        {
            throw new InvalidOperationException(
                "Uneven querystring parameters provided. Querystrings must be in pairs of 2.");
        }

        // Index i / 2 groups positions 0 and 1 into pair 0, positions 2 and 3 into pair 1, and so
        // on; the first item of each group is the name and the second the value.
        var querystrings = queryStringValues?
            .Select((s, i) => Tuple.Create(i / 2, s))
            .GroupBy(k => k.Item1, v => v)
            .Select(kv =>
                QueryStringValue.Create(kv.First().Item2, kv.Skip(1).First().Item2))
            .ToArray();

        var (response, entity) = await GetResponse<TEntity>(action, jwtToken, querystrings);
        return entity;
    }

    /// <summary>
    /// True only for constructed List&lt;T&gt; types, such as List&lt;int&gt;; arrays and other
    /// collections such as IEnumerable&lt;int&gt; return false.
    /// </summary>
    public bool IsGenericList(Type type)
    {
        return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>);
    }

    /// <summary>
    /// Wraps the GET result with statistics so callers can read timing or other data carried on the
    /// response.
    /// </summary>
    protected async Task<StatisticsContainer<TEntity>> GetResponseS<TEntity>(string action, string? jwtToken = null,
        params QueryStringValue[] queryStringValues) where TEntity : class
    {
        var (response, entity) = await GetResponse<TEntity>(action, jwtToken, queryStringValues);
        return new StatisticsContainer<TEntity>(response.GetStatistics(), entity);
    }

    protected async Task<StatisticsContainer<TEntity>> GetResponseS<TEntity>(string action, params QueryStringValue[] queryStringValues) where TEntity : class
    {
        var (response, entity) = await GetResponse<TEntity>(action, null, queryStringValues);
        return new StatisticsContainer<TEntity>(response.GetStatistics(), entity);
    }

    /// <summary>
    /// Core GET path: builds the URL relative to the client's base address, adds the token only
    /// when it is not blank, and returns the raw response together with the converted entity so the
    /// S helpers can read statistics from it.
    /// </summary>
    protected async Task<(HttpResponseMessage httpResponseMessage, TEntity entity)> GetResponse<TEntity>(string action, string? jwtToken = null, params QueryStringValue[] queryStringValues) where TEntity : class
    {
        var url = $"{_controller}/{action}";
        var queryString = BuildQueryString(queryStringValues);
        if (queryString != null)
        {
            url += queryString;
        }

        // A new request message is built on every call, because HttpRequestMessage instances are
        // not reused between sends.
        var request = new HttpRequestMessage(HttpMethod.Get, url);
        if (!string.IsNullOrWhiteSpace(jwtToken))
        {
            request.Headers.Add("Authorization", $"{bearerPrefix}{jwtToken}");
        }

        var response = await _httpClient.SendAsync(request);
        return (response, await handleResponse<TEntity>(response, url));
    }

    /// <summary>
    /// Joins the values as name=value pairs separated by '&amp;' after a leading '?', so Name "a"
    /// Value "1" and Name "b" Value "2" give "?a=1&amp;b=2"; names are appended as given, and null
    /// or empty input returns null so no bare '?' is added.
    /// </summary>
    protected string? BuildQueryString(params QueryStringValue[]? queryStringValues)
    {
        if (queryStringValues?.Length > 0)
        {
            var stringBuilder = new StringBuilder();
            stringBuilder.Append($"?");
            for (int i = 0; i < queryStringValues.Length; i++)
            {
                var stringValue = queryStringValues[i];
                stringBuilder.Append($"{stringValue.Name}={stringValue.Value}");
                if (i < queryStringValues.Length - 1)
                {
                    stringBuilder.Append("&");
                }
            }

            return stringBuilder.ToString();
        }

        return null;
    }

    /// <summary>
    /// Sends with no query string and the default controller, wrapping the result with statistics.
    /// </summary>
    protected async Task<StatisticsContainer<TEntity>> SendS<TEntity>(HttpMethod httpMethod,
        string action, object? requestEntity = null, string? jwtToken = null)
    {
        var (response, entity) = await Send<TEntity>(httpMethod, action, requestEntity, null, jwtToken, null);
        return new StatisticsContainer<TEntity>(response.GetStatistics(), entity);
    }

    /// <summary>
    /// Full form of SendS: it lets the caller target another controller and add query values.
    /// </summary>
    protected async Task<StatisticsContainer<TEntity>> SendS<TEntity>(HttpMethod httpMethod,
        string action, object? requestEntity = null,
        string? controllerOverride = null, string? jwtToken = null, params QueryStringValue[]? queryStrings)
    {
        var (response, entity) = await Send<TEntity>(httpMethod, action, requestEntity, controllerOverride, jwtToken, queryStrings);
        return new StatisticsContainer<TEntity>(response.GetStatistics(), entity);
    }

    /// <summary>
    /// Shorter Send forms all end in the full overload below, with controllerOverride left null so
    /// the instance's controller is used.
    /// </summary>
    protected async Task<(HttpResponseMessage httpResponseMessage, TEntity entity)> Send<TEntity>(HttpMethod httpMethod,
        string action, object? requestEntity = null, string? jwtToken = null)
    {
        return await Send<TEntity>(httpMethod, action, requestEntity, null, jwtToken, null);
    }

    protected async Task<(HttpResponseMessage httpResponseMessage, TEntity entity)> Send<TEntity>(HttpMethod httpMethod, string action, string? jwtToken = null, params QueryStringValue[]? queryStrings)
    {
        return await Send<TEntity>(httpMethod, action, null, jwtToken, queryStrings);
    }

    protected async Task<(HttpResponseMessage httpResponseMessage, TEntity entity)> Send<TEntity>(HttpMethod httpMethod, string action,
        object? requestEntity = null, string? jwtToken = null, params QueryStringValue[]? queryStrings)
    {
        return await Send<TEntity>(httpMethod, action, requestEntity, null, jwtToken, queryStrings);
    }

    /// <summary>
    /// Full send path shared by Create, Update and Delete; it checks its arguments before any
    /// network call, so a null method or empty action throws ArgumentNullException.
    /// </summary>
    protected async Task<(HttpResponseMessage httpResponseMessage, TEntity entity)> Send<TEntity>(HttpMethod httpMethod, string action,
            object? requestEntity = null, string? controllerOverride = null, string? jwtToken = null, params QueryStringValue[]? queryStrings)
    {
        if (httpMethod == null)
        {
            throw new ArgumentNullException(nameof(httpMethod));
        }

        if (string.IsNullOrEmpty(action))
        {
            throw new ArgumentNullException(nameof(action));
        }

        //allow for a different controller to be used, defaulting to the _controller set at instantiation. 
        var controller = controllerOverride ?? _controller;
        // With controllerOverride "Orders" and action "Create" the URL is "Orders/Create",
        // whatever controller the instance was built for.
        var url = $"{controller}/{action}";

        var queryString = BuildQueryString(queryStrings);
        if (queryString != null)
        {
            url += queryString;
        }

        var request = new HttpRequestMessage(httpMethod, url);
        if (!string.IsNullOrWhiteSpace(jwtToken))
        {
            request.Headers.Add("Authorization", $"{bearerPrefix}{jwtToken}");
        }

        // A body is attached only when an entity is given; it is serialized with the same settings
        // that handleResponse uses to read replies, so both directions share one JSON shape.
        if (requestEntity != null)
        {
            var json = JsonConvert.SerializeObject(requestEntity, _jsonSerializerSettings);
            request.Content = new StringContent(json, Encoding.UTF8, "application/json");
        }

        var response = await _httpClient.SendAsync(request);

        return (response, await handleResponse<TEntity>(response, url));
    }

    /// <summary>
    /// Parses the token and returns the values of every claim whose type is the standard role claim
    /// URI; the result only feeds the unauthorized exception so the caller can see which roles were
    /// presented.
    /// </summary>
    private string[] getRoles(string accessToken)
    {
        var jwtSecurityToken = _jwtSecurityTokenHandler.ReadJwtToken(accessToken);
        return jwtSecurityToken.Claims.Where(c => c.Type == "http://schemas.microsoft.com/ws/2008/06/identity/claims/role").Select(c => c.Value).ToArray();
    }
    /// <summary>
    /// Maps status codes to exceptions in a fixed order before any body parsing, so an error body
    /// is never deserialized as TGetResponse.
    /// </summary>
    private async Task<TGetResponse> handleResponse<TGetResponse>(HttpResponseMessage response, string url)
    {
        var basePlusUrl = $"{_httpClient.BaseAddress}{url}";
        if (response.StatusCode == HttpStatusCode.BadRequest)
        {
            var message = await response.Content.ReadAsStringAsync();
            // A body containing "Message": is taken to be a serialized exception and is rebuilt as
            // one, so the remote error is kept as the inner exception; otherwise the raw text, or
            // a fixed note when it is blank, becomes the message.
            if (message?.Contains("\"Message\": ") ?? false)
            {
                var remoteException = JsonConvert.DeserializeObject<Exception>(message, _jsonSerializerSettings);
                throw new BadRequestException(basePlusUrl, remoteException);
            }

            if (string.IsNullOrWhiteSpace(message))
            {
                throw new BadRequestException($"API responsed with {response.StatusCode} with no message");
            }

            throw new BadRequestException(message);
        }

        // A 204 reply is thrown as NoContentException here, before the success handling further
        // down.
        if (response.StatusCode == HttpStatusCode.NoContent)
        {
            throw new NoContentException(basePlusUrl);
        }

        // Reports the HTTP method of the request that was refused.
        if (response.StatusCode == HttpStatusCode.MethodNotAllowed)
        {
            throw new ApiMethodNotAllowedException(response.RequestMessage.Method);
        }

        if (response.StatusCode == HttpStatusCode.NotFound)
        {
            throw new NotFoundException(basePlusUrl);
        }

        // The token is taken back from the sent request; a missing token is reported as an IP
        // restriction, otherwise the token's roles go into the exception.
        if (response.StatusCode == HttpStatusCode.Unauthorized)
        {
            var accessToken = response.RequestMessage.Headers?.Authorization?.ToString()?.Replace(bearerPrefix, string.Empty);
            if (string.IsNullOrWhiteSpace(accessToken))
            {
                throw new IPAcessRestrictedException($"Access token null, you may be IP-restricted for {basePlusUrl}.");
            }

            var roles = getRoles(accessToken);
            throw new UnauthorizedUrlAccessException(basePlusUrl, roles);
        }

        if (response.StatusCode == HttpStatusCode.Forbidden)
        {

            // The reason phrase "Ip Forbidden" is checked first, so an IP block is reported apart
            // from a role failure.
            if (response.ReasonPhrase == "Ip Forbidden")
            {
                throw new IPAcessRestrictedException();
            }
            // With no Authorization header there are no roles to report, so the exception carries
            // only the URL.
            if (response.RequestMessage.Headers.Authorization == null)
            {
                throw new UnauthorizedUrlAccessException(basePlusUrl);
            }
            var accessToken = response.RequestMessage.Headers.Authorization.ToString().Replace(bearerPrefix, string.Empty);
            var roles = getRoles(accessToken);
            throw new UnauthorizedUrlAccessException(basePlusUrl, roles);

        }

        // Other error status codes, for example 409, 502 and 503, are thrown below once the body
        // is read, so they are never parsed as the expected entity.
        if (response.StatusCode == HttpStatusCode.InternalServerError)
        {
            var message = await response.Content.ReadAsStringAsync();
            if (message != null)
            {
                throw new InvalidServerErrorException(basePlusUrl, message);
            }
            throw new InvalidServerErrorException(basePlusUrl, "missing error message");
        }

        // The server's text is kept in the message when present.
        if (response.StatusCode == HttpStatusCode.UnsupportedMediaType)
        {
            var message = await response.Content.ReadAsStringAsync();
            if (message != null)
            {
                throw new UnsupportMediaTypeException($"API response: {message}");
            }
            throw new UnsupportMediaTypeException();
        }

        // Any other non-success code, such as 409, 502 or 503, lands here and the whole body goes
        // into the message.
        var content = await response.Content.ReadAsStringAsync();
        if (!response.IsSuccessStatusCode)
        {
            throw new ApiClientException($"Url {basePlusUrl} responded with {(int)response.StatusCode} {response.StatusCode}: {content}");
        }

        // For a requested string the body is returned as is, and for int a body of "42" becomes
        // 42; this path skips JSON parsing.
        var responseType = typeof(TGetResponse);
        if (SystemTypes.Contains(responseType))
        {
            return (TGetResponse)Convert.ChangeType(content, responseType);
        }

        //workaround to allow for void return type via http 204
        if (response.StatusCode == HttpStatusCode.NoContent)
        {
            return default;
        }

        // A JSON body of "null" deserializes to null and is reported as NullResponseException
        // rather than returned.
        var responseObject = JsonConvert.DeserializeObject<TGetResponse>(content, _jsonSerializerSettings);
        if (responseObject == null)
        {
            throw new NullResponseException<TGetResponse>();
        }

        return responseObject;
    }



    /// <summary>
    /// One query string pair; the Create overloads decide how the value is turned into text, and
    /// only the string overload URL-encodes it.
    /// </summary>
    public struct QueryStringValue
    {
        public string Name { get; set; }
        public string Value { get; set; }

        /// <summary>
        /// Encodes the value with WebUtility.UrlEncode, so "a b&amp;c" becomes "a+b%26c"; the name
        /// is never encoded.
        /// </summary>
        public static QueryStringValue Create(string name, string value)
        {
            return new QueryStringValue
            {
                Name = name,
                Value = System.Net.WebUtility.UrlEncode(value)
            };
        }

        /// <summary>
        /// Produces "True" or "False", the text of bool.ToString.
        /// </summary>
        public static QueryStringValue Create(string name, bool value)
        {
            return new QueryStringValue
            {
                Name = name,
                Value = value.ToString()
            };
        }

        public static QueryStringValue Create(string name, short value)
        {
            return new QueryStringValue
            {
                Name = name,
                Value = value.ToString()
            };
        }

        /// <summary>
        /// Uses int.ToString with no culture given, so 25 becomes "25".
        /// </summary>
        public static QueryStringValue Create(string name, int value)
        {
            return new QueryStringValue
            {
                Name = name,
                Value = value.ToString()
            };
        }

        /// <summary>
        /// Uses the default hyphenated Guid format, which has no characters that need encoding.
        /// </summary>
        public static QueryStringValue Create(string name, Guid value)
        {
            return new QueryStringValue
            {
                Name = name,
                Value = value.ToString()
            };
        }

        /// <summary>
        /// Copies the tuple's text as it is, with no encoding, so the caller must supply values
        /// that are already safe in a URL.
        /// </summary>
        public static explicit operator QueryStringValue(Tuple<string, string> grouping)
        {
            return new QueryStringValue()
            {
                Name = grouping.Item1,
                Value = grouping.Item2,
            };
        }
    }

    /// <summary>
    /// Collects optional query values, dropping any that are null so optional filters can be added
    /// without checks at the call site.
    /// </summary>
    public class QueryStringList : List<QueryStringValue>
    {
        /// <summary>
        /// Hides List.Add so that a null value is skipped instead of sent as an empty parameter;
        /// non-null values are URL-encoded through Create.
        /// </summary>
        public new void Add(string name, string? value)
        {
            if (value != null)
            {
                base.Add(QueryStringValue.Create(name, value));
            }
        }

        /// <summary>
        /// Only non-null values are added. The value's invariant-culture text is passed through the
        /// encoding Create, so for example a DateTime with spaces or colons arrives encoded.
        /// </summary>
        public void Add<T>(string name, T? nullableValue) where T : struct
        {
            if (nullableValue.HasValue)
            {
                base.Add(QueryStringValue.Create(name, Convert.ToString(nullableValue.Value, CultureInfo.InvariantCulture)));
            }
        }
    }
}
