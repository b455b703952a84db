using System.Runtime.Serialization;
using Microsoft.AspNetCore.Http;
using CYTARIX.Core.Attribute;
using CYTARIX.Core.Exceptions;

namespace CYTARIX.Api.Core.Exceptions;

/// <summary>
/// Exception thrown when email sending is unauthorized
/// </summary>
[ExceptionHandlerResponse(StatusCodes.Status401Unauthorized, "Email unauthorized.", log: true)]
public class EmailUnauthorizedException : EmailException
{
    /// <summary>
    /// Constructor....
    /// </summary>
    public EmailUnauthorizedException()
    { }

    /// <summary>
    /// Constructor....
    /// </summary>
    /// <param name="message">message associated with exception</param>
    public EmailUnauthorizedException(string message) : base(message)
    { }

    /// <summary>
    /// Constructor....
    /// </summary>
    /// <param name="message">message associated with exception</param>
    /// <param name="exc">inner exception</param>
    public EmailUnauthorizedException(string message, Exception exc) : base(message, exc)
    { }

    /// <summary>
    /// Constructor....
    /// </summary>
    /// <param name="info">info</param>
    /// <param name="context">context</param>
    protected EmailUnauthorizedException(SerializationInfo info, StreamingContext context) : base(info, context)
    { }
}
