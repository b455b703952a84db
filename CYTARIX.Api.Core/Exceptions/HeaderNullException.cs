/*
 * Lets a missing header be thrown as an ArgumentNullException subtype, tagged with status 400 and
 * logging; each constructor only forwards to the matching base overload.
 */
using System.Runtime.Serialization;
using Microsoft.AspNetCore.Http;
using CYTARIX.Core.Attribute;

namespace CYTARIX.Api.Core.Exceptions;

[ExceptionHandlerResponse(StatusCodes.Status400BadRequest, log: true)]
public class HeaderNullException : ArgumentNullException
{
    public HeaderNullException()
    {}

    public HeaderNullException(string paramName) : base(paramName)
    {}

    public HeaderNullException(string message, Exception innerException) : base(message, innerException)
    {}

    /// <summary>
    /// Argument order follows ArgumentNullException: parameter name first, then message, unlike the
    /// (message, innerException) overload above.
    /// </summary>
    public HeaderNullException(string paramName, string message) : base(paramName, message) 
    {}

    protected HeaderNullException(SerializationInfo info, StreamingContext context) : base(info, context) 
    {}
}
