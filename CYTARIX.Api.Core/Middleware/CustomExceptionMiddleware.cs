/*
 * Catches any exception thrown further down the request pipeline and logs it. If nothing has been
 * sent yet, it answers with a problem-details JSON body built from the exception by
 * GetProblemDetails.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using Microsoft.AspNetCore.Mvc.Infrastructure;
using CYTARIX.Api.Core.Extensions;

namespace CYTARIX.Api.Core.Middleware
{
    public class CustomExceptionMiddleware
    {
        #region Private Members
        private readonly RequestDelegate _next;
        private readonly ILogger<CustomExceptionMiddleware> _logger;
        private readonly ProblemDetailsFactory _problemDetailsFactory;
        #endregion

        #region Construction and Destruction
        public CustomExceptionMiddleware(RequestDelegate next, ILogger<CustomExceptionMiddleware> logger, ProblemDetailsFactory problemDetailsFactory)
        {
            _next = next;
            _logger = logger;
            _problemDetailsFactory = problemDetailsFactory;
        }
        #endregion

        #region Invoker
        public async Task InvokeAsync(HttpContext context)
        {
            try
            {
                // Every later middleware and endpoint runs inside this call, so their exceptions
                // surface here.
                await _next(context);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "An unhandled exception occurred");
                // Once the response has started its status and headers are sent, so the exception
                // is rethrown instead of written over a partial reply.
                if (context.Response.HasStarted)
                {
                    throw;
                }
                var problemDetails = ex.GetProblemDetails();
                // Uses the problem's Status when it is set, so 404 stays 404; a null Status gives
                // 500.
                context.Response.StatusCode = problemDetails.Status ?? StatusCodes.Status500InternalServerError;
                context.Response.ContentType = "application/problem+json";
                // Passing the content type keeps application/problem+json rather than the plain
                // JSON type WriteAsJsonAsync would otherwise set; null options means default
                // serializer settings.
                await context.Response.WriteAsJsonAsync(problemDetails, options: null, contentType: context.Response.ContentType);
            }
        }
        #endregion
    }
}
