/*
 * Exposes GET actions that each throw an exception, directly or from a background task; Index
 * forwards to the invalid-operation action, so no action returns a result.
 */
using Microsoft.AspNetCore.Mvc;

namespace CYTARIX.Api.Core.Controller;

public class ErrorController : ControllerBase
{
    public ErrorController()
    {
    }

    [HttpGet]
    public async Task<IActionResult> Index()
    {
        return await InvalidOperationException();
    }

    [HttpGet]
    public Task<IActionResult> InvalidOperationException()
    {
        throw new InvalidOperationException("Cannot perform operation, invalid.");
    }

    [HttpGet]
    public Task<IActionResult> ArgumentNullException()
    {
        throw new ArgumentNullException("ParameterName1");
    }

    [HttpGet]
    public async Task<IActionResult> TaskException()
    {
        // Awaiting the task rethrows its cast exception here, so Ok is never reached.
        await Task.Run(() =>
        {
            throw new InvalidCastException("No cast specified to int from DateTime.");
        });
        return Ok();
    }
}
