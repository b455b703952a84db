using System;
using System.Runtime.Serialization;
using Microsoft.AspNetCore.Http;
using CYTARIX.Core.Attribute;
using CYTARIX.Core.Exceptions;

namespace CYTARIX.Api.Core.Exceptions;

/// <summary>
/// Thrown when an operation for a Stripe entity fails on the platform.
/// </summary>
[ExceptionHandlerResponse(StatusCodes.Status500InternalServerError)]
public class StripeOperationException : ApiException
{
    /// <summary /> 
    public StripeOperationException() { }

    /// <summary /> 
    public StripeOperationException(string message) : base(message) { }

    /// <summary /> 
    public StripeOperationException(string message, Exception innerException) : base(message, innerException) { }

    /// <summary /> 
    protected StripeOperationException(SerializationInfo info, StreamingContext context) : base(info, context) { }
}
