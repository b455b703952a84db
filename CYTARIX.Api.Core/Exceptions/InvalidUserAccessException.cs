/*
 * Records a user who holds one value of a named property but attempts access with another. The
 * message takes the user ID, the property name and both values; only the two values are kept in
 * fields.
 */
using System.Runtime.Serialization;
using Microsoft.AspNetCore.Http;
using CYTARIX.Core.Attribute;
using CYTARIX.Core.Exceptions;

namespace CYTARIX.Api.Core.Exceptions;

[ExceptionHandlerResponse(StatusCodes.Status401Unauthorized, log: true)]
public class InvalidUserAccessException : ApiException
{
    public static string DefaultMessage = "User ID {0} with {1} {2} is attempting access to customer ID {3}.";
    public readonly string ValidPropertyID; public readonly string InvalidPropertyID;

    /// <summary>
    /// With user u, property "CustomerID", held a and attempted b, the message reads "User ID u
    /// with CustomerID a is attempting access to customer ID b."; a null value formats as nothing.
    /// </summary>
    public InvalidUserAccessException(Guid userID, string propertyName, string? propertyID, string? invalidPropertyID) :
        base(string.Format(DefaultMessage, userID, propertyName, propertyID, invalidPropertyID))
    {
        ValidPropertyID = propertyID;
        InvalidPropertyID = invalidPropertyID;
    }

    public InvalidUserAccessException(Guid userID, string propertyName, string? propertyID, string? invalidPropertyID, Exception exc) : 
        base(string.Format(DefaultMessage, userID, propertyName, propertyID, invalidPropertyID), exc)
    {
        ValidPropertyID = propertyID;
        InvalidPropertyID = invalidPropertyID;
    }

    protected InvalidUserAccessException(SerializationInfo info, StreamingContext context) : base(info, context)
    {}
}
