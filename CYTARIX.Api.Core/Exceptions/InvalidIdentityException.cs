using System.Runtime.Serialization;
using Microsoft.AspNetCore.Http;
using CYTARIX.Core.Attribute;
using CYTARIX.Core.Exceptions;

namespace CYTARIX.Api.Core.Exceptions;

/// <summary>
/// Exception thrown when an invalid identity is used forcertain operations.
/// </summary>
[ExceptionHandlerResponse(StatusCodes.Status401Unauthorized, "Invalid identity type.", log: true)]
public class InvalidIdentityException : ApiException
{

    /// <summary>
    /// {0} is the user ID and {1} the user type; a custom message given to the third constructor
    /// must use the same two slots.
    /// </summary>
    public static string DefaultMessage = "User '{0}' of type {1} cannot be used in this context.";

    /// <summary>
    /// The user's ID
    /// </summary>
    public Guid UserID { get; }

    /// <summary>
    /// The user's type
    /// </summary>
    public string Type { get; }

    /// <summary>
    /// Constructor with message: The user cannot be used in this context
    /// </summary>
    /// <param name="userID">user's ID</param>
    /// <param name="type">user type</param>
    public InvalidIdentityException(Guid userID, string type) : base(string.Format(DefaultMessage, userID.ToString(), type))
    {
        // Exposed separately so handlers need not parse the message.
        UserID = userID;
        Type = type;
    }

    /// <summary>
    /// Constructor with a custom message
    /// </summary>
    /// <param name="userID">user's ID</param>
    /// <param name="type">user type</param>
    /// <param name="message">message format taking the user's ID and type</param>
    public InvalidIdentityException(Guid userID, string type, string message) : base(string.Format(message, userID.ToString(), type))
    {
        // Since message is used as a format string, literal braces in it must be doubled or
        // string.Format throws.
        UserID = userID;
        Type = type;
    }

    /// <summary>
    /// Constructor for serialization output
    /// </summary>
    /// <param name="info">Serialization Info</param>
    /// <param name="context">Streaming Context</param>
    protected InvalidIdentityException(SerializationInfo info, StreamingContext context) : base(info, context)
    { }
}
