/*
 * Exception tagged with a 401 status and a not-authenticated text. Its constructors only forward
 * the message, inner exception or serialization data to ApiException.
 */
using System;
using System.Runtime.Serialization;
using CYTARIX.Core.Exceptions;

namespace CYTARIX.Data.Core.Exceptions;

[Serializable]
[CYTARIX.Core.Attribute.ExceptionHandlerResponse(401, "User not authenticated.")]
public class AuthenticatedUserRequiredException : ApiException
{
    public AuthenticatedUserRequiredException()
    {
    }

    public AuthenticatedUserRequiredException(string message) : base (message)
    {

    }

    public AuthenticatedUserRequiredException(string message, Exception innerException): base(message, innerException)
    {
    }

    protected AuthenticatedUserRequiredException(SerializationInfo info, StreamingContext context) : base(info, context)
    {

    }
}
