/*
 * Reports a lookup of an identity by name or by Guid that found nothing; every constructor formats
 * DefaultMessage with the key it gets.
 */
using System.Runtime.Serialization;
using Microsoft.AspNetCore.Http;
using CYTARIX.Core.Attribute;
using CYTARIX.Core.Exceptions;

namespace CYTARIX.Api.Core.Exceptions;

/// <summary>
/// The attribute text is a fixed string, while Message holds the key, e.g. "Identity admin not
/// found." for the name admin.
/// </summary>
[ExceptionHandlerResponse(StatusCodes.Status404NotFound, "Invalid username or password.", log: true)]
public class IdentityNotFoundException : ApiException
{
    public static string DefaultMessage = "Identity {0} not found.";

    public IdentityNotFoundException(string name) : base(string.Format(DefaultMessage, name))
    { }

    public IdentityNotFoundException(Guid id) : base(string.Format(DefaultMessage, id))
    { }

    public IdentityNotFoundException(string name, Exception exc) : base(string.Format(DefaultMessage, name), exc)
    { }

    public IdentityNotFoundException(Guid id, Exception exc) : base(string.Format(DefaultMessage, id), exc)
    { }

    protected IdentityNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context)
    { }
}
