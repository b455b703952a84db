using CYTARIX.Api;
using CYTARIX.Api.Core;
using Microsoft.AspNetCore.TestHost;
using Microsoft.Extensions.Hosting;
using Newtonsoft.Json.Linq;
using Xunit;

namespace CYTARIX.Tests.Api;

public class ServiceStartTests
{
    [Fact]
    public async Task ServiceAnswersSwaggerAndErrorRoutes()
    {
        using var host = await BaseProgram.CreateHostBuilder<Startup>([])
            .ConfigureWebHost(web => web.UseTestServer())
            .StartAsync();
        var client = host.GetTestClient();

        var swagger = await client.GetAsync("/swagger/v1/swagger.json");
        Assert.Equal(200, (int)swagger.StatusCode);
        Assert.Equal("CYTARIXApi", JObject.Parse(await swagger.Content.ReadAsStringAsync())["info"]!["title"]!.ToString());

        var argumentNull = await client.GetAsync("/Error/ArgumentNullException");
        Assert.Equal(400, (int)argumentNull.StatusCode);
        Assert.Equal("application/problem+json", argumentNull.Content.Headers.ContentType!.MediaType);
        Assert.Equal("Argument ParameterName1 is required.", JObject.Parse(await argumentNull.Content.ReadAsStringAsync())["detail"]!.ToString());

        var task = await client.GetAsync("/Error/TaskException");
        Assert.Equal(400, (int)task.StatusCode);
        Assert.Equal("System.InvalidCastException", JObject.Parse(await task.Content.ReadAsStringAsync())["type"]!.ToString());
    }
}
