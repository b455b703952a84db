/*
 * Starts the API host on an in-memory test server and checks four things in one pass: the Swagger
 * document, two sample error routes and bearer authentication. The HTTP checks go through the test
 * client. The token check builds a bare HttpContext on a service scope, so AuthenticateAsync runs
 * the host's own authentication against a token that JwtTokenService issued.
 */
using CYTARIX.Api;
using CYTARIX.Api.Core;
using CYTARIX.Api.Core.Extensions;
using CYTARIX.Api.Core.Service;
using CYTARIX.Data.User;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.TestHost;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Newtonsoft.Json.Linq;
using Xunit;

namespace CYTARIX.Tests.Api;

public class ServiceStartTests
{
    [Fact]
    public async Task ServiceAnswersSwaggerAndErrorRoutes()
    {
        // UseTestServer replaces the real server, so no port is opened, and GetTestClient below
        // can reach the pipeline.
        using var host = await BaseProgram.CreateHostBuilder<Startup>([])
            .ConfigureWebHost(web => web.UseTestServer())
            .StartAsync();
        var client = host.GetTestClient();

        var swagger = await client.GetAsync("/swagger/v1/swagger.json");
        Assert.Equal(200, (int)swagger.StatusCode);
        // The title is read from the info object of the generated OpenAPI document.
        Assert.Equal("CYTARIXApi", JObject.Parse(await swagger.Content.ReadAsStringAsync())["info"]!["title"]!.ToString());

        var argumentNull = await client.GetAsync("/Error/ArgumentNullException");
        Assert.Equal(400, (int)argumentNull.StatusCode);
        Assert.Equal("application/problem+json", argumentNull.Content.Headers.ContentType!.MediaType);
        Assert.Equal("Argument ParameterName1 is required.", JObject.Parse(await argumentNull.Content.ReadAsStringAsync())["detail"]!.ToString());

        var task = await client.GetAsync("/Error/TaskException");
        Assert.Equal(500, (int)task.StatusCode);
        Assert.Equal("System.InvalidCastException", JObject.Parse(await task.Content.ReadAsStringAsync())["type"]!.ToString());

        // A bearer token that JwtTokenService makes is accepted by the service's authentication.
        using var scope = host.Services.CreateScope();
        var user = new AnonymousIdentity { Id = Guid.NewGuid(), Name = "Ann", Email = "ann@company.example" };
        // RequestServices must be the scope's provider, because AuthenticateAsync resolves the
        // authentication services from it.
        var request = new DefaultHttpContext { RequestServices = scope.ServiceProvider };
        request.Request.Headers.Authorization = "Bearer " + scope.ServiceProvider.GetRequiredService<JwtTokenService>().GenerateToken(user);
        var authenticated = await request.AuthenticateAsync();
        Assert.True(authenticated.Succeeded);
        Assert.Equal(user.Id, authenticated.Principal.GetUserID());
    }
}
