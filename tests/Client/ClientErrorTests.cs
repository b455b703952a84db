/*
 * Checks that the API client turns HTTP failures into its own exception types, driven by the
 * recording handler's canned status, reason and body. Most cases call Meta.ListState without a
 * token. Cases with withToken call Customer.Get with a token that holds only an Admin role claim,
 * so the exception can report the roles the caller had.
 */
using Xunit;
using System.IdentityModel.Tokens.Jwt;
using System.Net;
using System.Security.Claims;
using CYTARIX.Client.Exceptions;
using Newtonsoft.Json;
using static CYTARIX.Tests.Client.ClientFixture;

namespace CYTARIX.Tests.Client;

public class ClientErrorTests
{
    /// <summary>
    /// An unsigned token with a single role claim; the client reads the roles out of it for
    /// UnauthorizedUrlAccessException.
    /// </summary>
    static readonly string RoleToken = new JwtSecurityTokenHandler().WriteToken(new JwtSecurityToken(claims: new[] { new Claim(ClaimTypes.Role, "Admin") }));

    /// <summary>
    /// A 401 maps by whether a token was sent. A 200 whose body is the JSON literal null also
    /// throws. Statuses with no type of their own, such as 409 and 503, fall back to
    /// ApiClientException, with the status and body in its message. A null message skips the text
    /// check.
    /// </summary>
    [Theory]
    [InlineData(400, null, "bad input", false, typeof(BadRequestException), "bad input")]
    [InlineData(400, null, "", false, typeof(BadRequestException), "with no message")]
    [InlineData(401, null, "", false, typeof(IPAcessRestrictedException), "Access token null")]
    [InlineData(401, null, "", true, typeof(UnauthorizedUrlAccessException), "with roles Admin")]
    [InlineData(403, "Ip Forbidden", "", true, typeof(IPAcessRestrictedException), null)]
    [InlineData(404, null, "", false, typeof(NotFoundException), "Url http://127.0.0.1:5055/Meta/ListState not found.")]
    [InlineData(405, null, "", false, typeof(ApiMethodNotAllowedException), "Method GET not allowed.")]
    [InlineData(500, null, "db down", false, typeof(InvalidServerErrorException), "had error db down.")]
    [InlineData(415, null, "xml", false, typeof(UnsupportMediaTypeException), "API response: xml")]
    [InlineData(409, null, "[]", false, typeof(ApiClientException), "responded with 409 Conflict: []")]
    [InlineData(503, null, "busy", false, typeof(ApiClientException), "responded with 503 ServiceUnavailable: busy")]
    [InlineData(200, null, "null", false, typeof(NullResponseException<List<CYTARIX.Data.Meta.State>>), "content not defined")]
    public async Task Http_errors_become_client_exceptions(int status, string reason, string body, bool withToken, Type expected, string message)
    {
        var (c, h) = Create();
        (h.Status, h.Reason, h.Json) = ((HttpStatusCode)status, reason, body);
        var ex = await Record.ExceptionAsync(() => withToken ? c.Customer.Get(RoleToken) : c.Meta.ListState());
        Assert.IsType(expected, ex);
        if (message != null) Assert.Contains(message, ex.Message);
        if (ex is UnauthorizedUrlAccessException unauthorized) Assert.Equal(new[] { "Admin" }, unauthorized.Roles);
    }

    [Fact]
    public async Task BadRequest_with_a_serialized_exception_keeps_it_as_inner()
    {
        var (c, h) = Create();
        (h.Status, h.Json) = (HttpStatusCode.BadRequest, JsonConvert.SerializeObject(new Exception("boom"), Formatting.Indented));
        var ex = await Assert.ThrowsAsync<BadRequestException>(() => c.Meta.ListState());
        Assert.Equal((Url + "Meta/ListState", "boom"), (ex.Message, ex.InnerException.Message));
    }

    [Fact]
    public async Task Error_samples_throw_without_a_request()
    {
        var (c, h) = Create();
        // These sample calls throw straight away; the handler never sees a request, as the final
        // null check shows.
        var ex = await Assert.ThrowsAsync<UnauthorizedUrlAccessException>(() => c.Error.UnauthorizedUrlAccessException());
        Assert.Equal(new[] { "SuperAdmin", "PlanAdmin" }, ex.Roles);
        await Assert.ThrowsAsync<NotFoundException>(() => c.Error.NotFoundException());
        Assert.Null(h.Request);
    }
}
