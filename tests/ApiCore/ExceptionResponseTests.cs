/*
 * Checks how thrown exceptions become problem responses, with each case pairing an exception with
 * its expected status and detail. The same cases run through CustomExceptionMiddleware in a
 * one-step pipeline. They also run through ExceptionHandlerMiddleware with its custom hook
 * switched off, which must give the same status. Two smaller tests check two more things:
 * GetProblemDetails logs an unmatched exception's message, and StripeUpdateFailedException keeps
 * its entity type through the serialization constructor.
 */
using System.Reflection;
using System.Runtime.Serialization;
using System.Security;
using System.Text.Json;
using CYTARIX.Api.Core.Exceptions;
using CYTARIX.Api.Core.Extensions;
using CYTARIX.Api.Core.Middleware;
using CYTARIX.Core.Exceptions;
using CYTARIX.Data.Core;
using EntityFramework.Exceptions.Common;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using Stripe;
using Xunit;

namespace CYTARIX.Tests.ApiCore;

public class ExceptionResponseTests
{
    /// <summary>
    /// TimeoutException stands for an exception with no mapping of its own; it gets the generic 500
    /// answer.
    /// </summary>
    public static TheoryData<Exception, int, string> Cases => new()
    {
        { new IdentityNotFoundException("ann"), 404, "Invalid username or password." },
        { new ApiException("no handler"), 500, "Exception handler not found." },
        { new SecurityException("denied"), 401, "Security exception." },
        { new UniqueConstraintException("duplicate"), 500, "Unique constraint exception." },
        { new TimeoutException("slow"), 500, "Non-handled error." },
    };

    [Theory, MemberData(nameof(Cases))]
    public async Task ExceptionBecomesProblemResponse(Exception exception, int status, string detail)
    {
        using var services = ApiCoreServices.Build(s => s.AddControllers());
        var app = new ApplicationBuilder(services);
        app.UseMiddleware<CustomExceptionMiddleware>();
        // The terminal delegate only throws, so whatever ends up in the response was written by
        // the middleware.
        app.Run(_ => throw exception);
        var context = new DefaultHttpContext { RequestServices = services };
        // DefaultHttpContext starts with a null response stream, so a MemoryStream is put in to
        // read the written JSON back.
        context.Response.Body = new MemoryStream();

        await app.Build()(context);

        Assert.Equal(status, context.Response.StatusCode);
        Assert.StartsWith("application/problem+json", context.Response.ContentType);
        var problem = JsonDocument.Parse(((MemoryStream)context.Response.Body).ToArray()).RootElement;
        Assert.Equal(status, problem.GetProperty("status").GetInt32());
        Assert.Equal(detail, problem.GetProperty("detail").GetString());
    }

    [Theory, MemberData(nameof(Cases))]
    public async Task OlderHandlerGivesTheSameStatus(Exception exception, int status, string _)
    {
        var context = new DefaultHttpContext();
        context.Response.Body = new MemoryStream();

        // With the override returning false, the status comes only from the base middleware's own
        // handling.
        await new PlainHandler().InvokeAsync(context, _ => throw exception);

        Assert.Equal(status, context.Response.StatusCode);
    }

    [Fact]
    public void UnmatchedExceptionIsLogged()
    {
        var logger = new ListLogger();
        new TimeoutException("slow").GetProblemDetails(logger);
        // ListLogger collects formatted messages, so the list must equal exactly the one message
        // logged.
        Assert.Equal(["slow"], logger);
    }

    [Fact]
    public void StripeExceptionPassesThroughSerializationConstructor()
    {
#pragma warning disable SYSLIB0050, SYSLIB0051
        // GetObjectData fills info, and the constructor below reads it back to rebuild the
        // exception.
        var info = new SerializationInfo(typeof(StripeUpdateFailedException<Customer>), new FormatterConverter());
        new StripeUpdateFailedException<Customer>("cus_1").GetObjectData(info, default);
#pragma warning restore SYSLIB0050, SYSLIB0051
        // NonPublic binding is used because the serialization constructor is not public.
        var copy = (StripeUpdateFailedException<Customer>)Activator.CreateInstance(typeof(StripeUpdateFailedException<Customer>),
            BindingFlags.Instance | BindingFlags.NonPublic, null, [info, default(StreamingContext)], null);
        Assert.Equal(typeof(Customer), copy.EntityType);
    }

    /// <summary>
    /// The override returns false for every exception, so no custom mapping is applied.
    /// </summary>
    private class PlainHandler() : ExceptionHandlerMiddleware(NullLogger<ExceptionHandlerMiddleware>.Instance)
    {
        public override bool HandleCustomException(HttpContext context, Exception e, ErrorModel result, ref int statusCode) => false;
    }

    /// <summary>
    /// Logger that stores each formatted message in the list itself; it has no scopes and every
    /// level is enabled.
    /// </summary>
    private class ListLogger : List<string>, ILogger
    {
        public IDisposable BeginScope<TState>(TState state) => null;
        public bool IsEnabled(LogLevel logLevel) => true;
        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter) => Add(formatter(state, exception));
    }
}
