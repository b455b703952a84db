/*
 * Test plumbing for the API client. A message handler records each outgoing request and answers
 * with whatever status, reason and JSON the test has set. Helpers register the client through
 * AddPerformanceClient over that handler and check the recorded request. Tests get a client and
 * its handler from Create or Call, change the handler's fields between calls, and check each
 * request with Sent.
 */
using Xunit;
using System.Net;
using System.Text;
using CYTARIX.Api.Core.Extensions;
using CYTARIX.Client;
using CYTARIX.Client.Extensions;
using CYTARIX.Client.Registration;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace CYTARIX.Tests.Client;

/// <summary>
/// Records the request the client sends and answers with a canned status and JSON body.
/// </summary>
public class RecordingHandler : HttpMessageHandler
{
    /// <summary>
    /// Only the last request is kept; each send overwrites these.
    /// </summary>
    public HttpRequestMessage Request;
    public string Body;
    public HttpStatusCode Status = HttpStatusCode.OK;
    public string Reason;
    public string Json = "{}";

    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        Request = request;
        // The body is read while the request is in hand; it is null when the request has no
        // content, which tests use to assert a bodiless call.
        Body = request.Content == null ? null : await request.Content.ReadAsStringAsync(cancellationToken);
        var response = new HttpResponseMessage(Status) { RequestMessage = request, Content = new StringContent(Json, Encoding.UTF8, "application/json") };
        if (Reason != null) response.ReasonPhrase = Reason;
        // Every response carries this header with the value 7, which the client surfaces as
        // TotalReads.
        response.Headers.Add("LogicalReads-Test", "7");
        return response;
    }
}

public static class ClientFixture
{
    public const string Url = "http://127.0.0.1:5055/";
    public const string Token = "tok";

    /// <summary>
    /// Only Development has a URL, so naming any other environment leaves the client without one.
    /// </summary>
    public static IConfiguration Configuration(string environment = "Development") => new ConfigurationBuilder()
        .AddInMemoryCollection(new Dictionary<string, string>
        {
            ["Performance:Client:Environment"] = environment,
            ["Performance:Client:EnvironmentUrls:Development"] = Url,
        }).Build();

    /// <summary>
    /// AddApiCore supplies the JsonSerializerSettings the controllers take.
    /// </summary>
    public static IServiceCollection Services()
    {
        var services = new ServiceCollection();
        services.AddApiCore();
        return services;
    }

    /// <summary>
    /// ApiClient as AddPerformanceClient registers it, over the test HttpClient hook.
    /// </summary>
    public static IServiceProvider Provider(RecordingHandler handler)
    {
        var configuration = Configuration();
        // The given HttpClient and its base address carry the requests, so the recording handler
        // sees them.
        return Services().AddPerformanceClient(configuration, PerformanceClientOptions.CreateDefault(configuration),
            new HttpClient(handler) { BaseAddress = new Uri(Url) }).BuildServiceProvider();
    }

    public static (ApiClient client, RecordingHandler handler) Create()
    {
        var handler = new RecordingHandler();
        return (Provider(handler).GetRequiredService<ApiClient>(), handler);
    }

    /// <summary>
    /// Sets the canned body before the call, then returns the result together with the handler for
    /// request checks.
    /// </summary>
    public static async Task<(T result, RecordingHandler handler)> Call<T>(Func<ApiClient, Task<T>> call, string json = "{}")
    {
        var (client, handler) = Create();
        handler.Json = json;
        return (await call(client), handler);
    }

    /// <summary>
    /// Checks the verb, the path and query, the Authorization header and, when given, the body.
    /// </summary>
    public static void Sent(this RecordingHandler handler, string verb, string pathAndQuery, string token = Token, string body = null)
    {
        Assert.Equal(verb, handler.Request.Method.Method);
        // PathAndQuery starts with a slash and keeps the encoded query, so callers give it without
        // the slash.
        Assert.Equal("/" + pathAndQuery, handler.Request.RequestUri.PathAndQuery);
        // Passing token as null asserts that no Authorization header went out.
        Assert.Equal(token == null ? null : "Bearer " + token, handler.Request.Headers.Authorization?.ToString());
        if (body != null) Assert.Equal(body, handler.Body);
    }
}
