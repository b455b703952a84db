/*
 * Walks through the client's controllers against the recording handler. Each test makes a call,
 * checks the verb, path, query, bearer token and JSON body that went out, and checks how the
 * canned JSON came back. JSON property names are camelCase in both directions. Query values are
 * form-encoded, with spaces as +, booleans as True or False and enums by name. Calls checked with
 * token: null go out without an Authorization header. Many results come wrapped with Entity and
 * TotalReads, paged lists expose Results, and a few return the model directly.
 */
using Xunit;
using System.Globalization;
using CYTARIX.Client;
using CYTARIX.Client.Controllers;
using CYTARIX.Client.Extensions;
using CYTARIX.Client.Model.Analysis;
using CYTARIX.Client.Model.Customers;
using CYTARIX.Client.Model.Incidents;
using CYTARIX.Client.Model.User;
using CYTARIX.Data.Trace;
using CYTARIX.Data.User;
using CYTARIX.Data.Web.Customers;
using CYTARIX.Data.Web.GetStarted;
using CYTARIX.Data.Web.User;
using Microsoft.Extensions.DependencyInjection;
using static CYTARIX.Tests.Client.ClientFixture;
using AnalystIdentity = CYTARIX.Client.Model.User.AnalystIdentity;

namespace CYTARIX.Tests.Client;

public class ClientTests
{
    [Fact]
    public async Task Registration_takes_the_url_of_the_configured_environment()
    {
        var handler = new RecordingHandler { Json = "[]" };
        var services = Services().AddPerformanceClient(Configuration());
        // Without the HttpClient overload, requests go through the named client, so its primary
        // handler is replaced by the recording one.
        services.AddHttpClient(ApiController.HttpClientName).ConfigurePrimaryHttpMessageHandler(() => handler);
        await services.BuildServiceProvider().GetRequiredService<ApiClient>().Meta.ListContactStatus();
        // The request URL joins the configured Development URL and the route.
        Assert.Equal(Url + "Meta/ListContactStatus", handler.Request.RequestUri.AbsoluteUri);

        var unknown = Services().AddPerformanceClient(Configuration("Production")).BuildServiceProvider();
        // Production has no URL in this configuration, so resolving ApiClient throws.
        Assert.Throws<InvalidOperationException>(() => unknown.GetRequiredService<ApiClient>());
    }

    [Fact]
    public async Task Analysis_reads_the_report_of_a_trace()
    {
        var (report, h) = await Call(c => c.Analysis.GetAnalysisReport("t 1", Token),
            "{\"isPartialReport\":true,\"analysis\":[{\"analystID\":\"a1\",\"resultHtml\":\"<p>x</p>\"}]}");
        // The space in the trace ID is sent as +.
        h.Sent("GET", "Analysis/Report?traceID=t+1");
        Assert.True(report.Entity.IsPartialReport);
        Assert.Equal("a1", report.Entity.Analysis.Single().AnalystID);
        // TotalReads comes from the header that the handler adds to every response.
        Assert.Equal(7, report.TotalReads);
    }

    [Fact]
    public void AnalysisReport_is_partial_while_an_analysis_is_missing_or_unfinished()
    {
        // Builds an analysis that has an end time, an analyst and a phase at the given sequence.
        TraceAnalysis Ended(int sequence) => new() { ID = "x1", AnalystID = "a1", EndTime = DateTime.UtcNow,
            AnalysisPhase = new CYTARIX.Data.Analysis.AnalysisPhase { Sequence = sequence }, Analyst = new AnalystIdentity { Name = "Ann" } };
        var done = new AnalysisReport(new List<TraceAnalysis> { Ended(1), Ended(2) }, 2);
        Assert.False(done.IsPartialReport);
        // The client model keeps only the analyst's name, and IsComplete is true for an analysis
        // built with an end time.
        Assert.Equal((true, "a1", "Ann"), (done.Analysis[0].IsComplete, done.Analysis[0].AnalystID, done.Analysis[0].Analyst));
        // A null entry, or an entry with no end time, makes the report partial.
        Assert.True(new AnalysisReport(new List<TraceAnalysis> { null, Ended(2) }, 2).IsPartialReport);
        Assert.True(new AnalysisReport(new List<TraceAnalysis> { Ended(2), new TraceAnalysis() }, 2).IsPartialReport);
    }

    [Fact]
    public async Task ApiKeys_are_listed_by_application_and_environment_id()
    {
        var (keys, h) = await Call(c => c.ApiKey.List(Token, 1, 10, false, "app1", "env1"),
            "{\"currentPage\":1,\"pageSize\":10,\"results\":[{\"secret\":\"s\",\"application\":{\"name\":\"A\"},\"environment\":{\"name\":\"E\"}}]}");
        // The boolean goes out as False, and the application and environment IDs as given.
        h.Sent("GET", "ApiKey/List?startPage=1&pageSize=10&displayDeleted=False&applicationID=app1&environmentID=env1");
        var key = keys.Results.Single();
        // The nested application and environment names are flattened onto the key model, and
        // PageSize comes from the page envelope.
        Assert.Equal(("A", "E", "s", 10), (key.ApplicationName, key.EnvironmentName, key.Secret, keys.PageSize));
    }

    [Fact]
    public async Task Applications_and_environments_are_deleted_by_name_and_machines_listed()
    {
        var (c, h) = Create();
        await c.Application.Delete(Token, "My App");
        // The space in the name goes out as +, and the DELETE carries no body.
        h.Sent("DELETE", "Application/Delete?name=My+App");
        Assert.Null(h.Body);
        await c.Environment.Delete(Token, "prod");
        h.Sent("DELETE", "Environment/Delete?name=prod");
        // The canned JSON can change between calls, because the handler answers each request with
        // its current fields.
        h.Json = "{\"results\":[{\"id\":\"m1\"}]}";
        var machines = await c.Machine.List(Token, 2, 5);
        h.Sent("GET", "Machine/List?startPage=2&pageSize=5");
        Assert.Equal("m1", machines.Results.Single().ID);
    }

    [Fact]
    public async Task Customers_and_contacts_send_the_token_and_their_model()
    {
        var (c, h) = Create();
        h.Json = "{\"id\":\"c1\"}";
        Assert.Equal("c1", (await c.Customer.Get(Token)).Entity.ID);
        h.Sent("GET", "Customer/Get");
        await c.CustomerContact.Create(new CustomerContact { CustomerID = "c1" }, Token);
        h.Sent("POST", "CustomerContact/Create");
        // The posted model is serialized with camelCase property names.
        Assert.Contains("\"customerID\":\"c1\"", h.Body);
        h.Json = "{\"results\":[]}";
        await c.PublicCustomerContact.List(Token, 1, 2);
        h.Sent("GET", "PublicCustomerContact/List?startPage=1&pageSize=2");
        h.Json = "{}";
        await c.PublicEnterpriseContact.Get(Token, "e1");
        // PublicEnterpriseContact calls the EnterpriseContact route, not a route named after
        // itself.
        h.Sent("GET", "EnterpriseContact/Get?id=e1");
    }

    [Fact]
    public async Task GetStarted_posts_the_billing_address()
    {
        // A bare JSON number as the body becomes the wrapped Entity.
        var (result, h) = await Call(c => c.GetStarted.UpdateBillingAddress(new BillingInfoRequestModel { City = "Oslo" }, Token), "3");
        h.Sent("POST", "GetStarted/UpdateBillingAddress");
        Assert.Contains("\"city\":\"Oslo\"", h.Body);
        Assert.Equal(3, result.Entity);
    }

    [Fact]
    public async Task Login_returns_the_full_response_on_success()
    {
        var (result, h) = await Call(c => c.Login.Login(new LoginRequestModel { Email = "a@b.c" }), "{\"status\":1,\"accessToken\":\"jwt\"}");
        // Login sends no token and returns the LoginResponseModel itself rather than a wrapper.
        h.Sent("POST", "Login/Login", token: null);
        Assert.Contains("\"email\":\"a@b.c\"", h.Body);
        Assert.Equal("jwt", Assert.IsType<LoginResponseModel>(result).AccessToken);
    }

    [Fact]
    public async Task Meta_lists_are_read_without_a_token()
    {
        var (zones, h) = await Call(c => c.Meta.ListTimezones(), "[{\"id\":\"z1\",\"name\":\"UTC\"}]");
        h.Sent("GET", "Meta/ListTimezones", token: null);
        Assert.Equal(("z1", "UTC"), (zones.Entity.Single().ID, zones.Entity.Single().Name));
    }

    [Fact]
    public async Task Profiler_is_read_by_id()
    {
        var id = Guid.NewGuid();
        var (profiler, h) = await Call(c => c.Profiler.GetProfiler(id, Token), "{\"id\":\"p1\"}");
        // The GUID goes into the query in its default string form.
        h.Sent("GET", $"Profiler/Get?id={id}");
        Assert.Equal("p1", profiler.Entity.ID);
    }

    [Fact]
    public async Task ProblemDescriptions_are_created_and_deleted()
    {
        var (c, h) = Create();
        await c.ProblemDescription.Create(new ProblemDescription { CustomerID = "c1" }, Token);
        h.Sent("POST", "ProblemDescription/Create");
        Assert.Contains("\"customerID\":\"c1\"", h.Body);
        h.Json = "{\"id\":\"p1\"}";
        // Delete returns the entity read from the response body.
        Assert.Equal("p1", (await c.ProblemDescription.Delete("p1", Token)).Entity.ID);
        h.Sent("DELETE", "ProblemDescription/Delete?id=p1");
    }

    [Fact]
    public async Task PullRequests_are_listed_as_responses()
    {
        var (page, h) = await Call(c => c.PullRequests.List(Token, 1, 5), "{\"results\":[{\"traceOwnerID\":\"o1\"}]}");
        h.Sent("GET", "PullRequests/List?startPage=1&pageSize=5");
        Assert.Equal("o1", page.Results.Single().TraceOwnerID);
    }

    [Fact]
    public async Task Users_are_read_as_their_identity_type_and_updated_with_the_token()
    {
        var (c, h) = Create();
        // The identityTypeEnum value in the JSON decides the runtime type, and this one gives
        // AnalystIdentity.
        h.Json = "{\"identityTypeEnum\":3,\"id\":\"u1\"}";
        var user = await c.User.Get(Token, "u1");
        h.Sent("GET", "User/Get?userID=u1");
        Assert.Equal("u1", Assert.IsType<AnalystIdentity>(user.Entity).Id);
        h.Json = "{}";
        await c.User.Update(Token, new { name = "n" }, IdentityTypes.Developer);
        // The anonymous object is sent as it is, and the identity type goes into the query by
        // name.
        h.Sent("PUT", "User/Update?identityType=Developer", body: "{\"name\":\"n\"}");
        h.Json = "1";
        await c.User.Delete(Token, new { name = "n" }, hardDelete: true);
        // Without an identity type, Delete sends User, and it uses PUT rather than DELETE.
        h.Sent("PUT", "User/Delete?identityType=User&hardDelete=True");
        h.Json = "{\"results\":[{\"name\":\"Admin\"}]}";
        var roles = await c.Role.GetAllRoles();
        // GetAllRoles calls the User route and sends no token.
        h.Sent("GET", "User/", token: null);
        Assert.Equal("Admin", roles.Results.Single().Name);
    }

    [Fact]
    public async Task KnowledgeMilestones_are_registered_and_updated()
    {
        var h = new RecordingHandler { Json = "{\"id\":\"k1\"}" };
        // The milestone controller can be resolved straight from the provider, not only through
        // ApiClient.
        var milestones = Provider(h).GetRequiredService<UserKnowledgeMilestoneController>();
        var milestone = await milestones.Update(new UserKnowledgeMilestoneUpdate { Completed = 2 }, Token);
        // A null property is written as null, not left out.
        h.Sent("PUT", "UserKnowledgeMilestone/Update", body: "{\"knowledgeMilestoneID\":null,\"completed\":2}");
        Assert.Equal("k1", milestone.Entity.ID);
    }

    [Fact]
    public async Task Traces_update_their_status()
    {
        var (trace, h) = await Call(c => c.Traces.UpdateTraceStatus(Token, "t1", TraceFileStatus.Uploaded), "{\"id\":\"t1\"}");
        // The status enum goes into the query by name.
        h.Sent("PUT", "Traces/UpdateTraceStatus?traceID=t1&traceFileStatus=Uploaded");
        Assert.Equal("t1", trace.Entity.ID);
    }

    [Fact]
    public async Task Billing_is_reached_through_Stripe()
    {
        var (c, h) = Create();
        h.Json = "{\"id\":\"in_1\"}";
        // Invoice calls go to an Invoice route with no Stripe prefix, and the null argument adds
        // nothing to the query.
        Assert.Equal("in_1", (await c.Stripe.Invoice.Upcoming(Token, "in_1", null)).Id);
        h.Sent("GET", "Invoice/Upcoming?id=in_1");
        Assert.Null(h.Body);
        h.Json = "[{\"id\":\"in_2\"}]";
        // Only the named customerId parameter shows up in the query; the parameters left out add
        // nothing.
        Assert.Equal("in_2", (await c.Stripe.Invoice.List(Token, customerId: "cus_1")).Single().Id);
        h.Sent("GET", "Invoice/List?customerId=cus_1");
        h.Json = "{\"id\":\"card_1\"}";
        await c.Stripe.Card.Update(Token, "cus_1", new Stripe.Card { Name = "n" });
        h.Sent("PUT", "Card/Update?customerId=cus_1");
        Assert.Contains("\"name\":\"n\"", h.Body);
    }

    [Fact]
    public async Task Billing_dates_are_sent_the_same_in_any_culture()
    {
        var (c, h) = Create();
        h.Json = "[]";
        CultureInfo.CurrentCulture = new CultureInfo("fr-FR");
        // Under a French current culture the date still goes out in invariant-culture form, month
        // first with 24-hour time, with slashes and colons percent-encoded.
        await c.Stripe.Payment.List(Token, "cus_1", new DateTime(2024, 5, 1, 13, 0, 0));
        h.Sent("GET", "PaymentIntent/List?customerId=cus_1&Created=05%2F01%2F2024+13%3A00%3A00");
        await c.Stripe.Invoice.List(Token, greaterThan: new DateTime(2024, 5, 1));
        // A date with no time part is sent with a midnight time.
        h.Sent("GET", "Invoice/List?greaterThan=05%2F01%2F2024+00%3A00%3A00");
    }
}
