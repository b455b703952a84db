/*
 * Rejects an operation because the caller is not impersonating, with a message that names the user
 * when one is known.
 */
using System.Runtime.Serialization;
using Microsoft.AspNetCore.Http;
using CYTARIX.Core.Attribute;
using CYTARIX.Core.Exceptions;

namespace CYTARIX.Api.Core.Exceptions;

[ExceptionHandlerResponse(StatusCodes.Status400BadRequest, "User not impersonating.", log: true)]
public class NotImpersonatedException : ApiException
{
    public static string DefaultMessage = "User with ID {0} must be impersonating, operation not allowed.";
    public static string NoUserMessage = "User must be impersonating, operation not allowed. Unauthenticated user supplied";

    /// <summary>
    /// A null Guid? passes null on, so the string constructor picks NoUserMessage; a value passes
    /// its ToString text and gets DefaultMessage.
    /// </summary>
    public NotImpersonatedException(Guid? userID) : this(userID.HasValue ? userID.ToString() : null!)
    {}

    /// <summary>
    /// The user ID only goes into Message; no field keeps it.
    /// </summary>
    public NotImpersonatedException(string userID) : base(userID != null ? string.Format(DefaultMessage, userID) : NoUserMessage)
    {}

    public NotImpersonatedException(string userID, Exception exc) : base(userID != null ? string.Format(DefaultMessage, userID) : NoUserMessage, exc)
    {}

    protected NotImpersonatedException(SerializationInfo info, StreamingContext context) : base(info, context)
    {}
}
