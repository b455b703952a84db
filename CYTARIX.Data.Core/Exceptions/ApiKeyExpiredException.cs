/*
 * Exception for a request made with an API key that has been deleted. It keeps who deleted the key
 * and when, and it is tagged with a 401 status and a short fixed text.
 */
using System;
using System.Runtime.Serialization;
using CYTARIX.Core.Attribute;
using CYTARIX.Core.Exceptions;

namespace CYTARIX.Data.Core.Exceptions;

[Serializable]
[ExceptionHandlerResponse(401, "Api key expired.")]
public class ApiKeyExpiredException : ApiException
{
    /// <summary>
    /// Placeholder {0} receives the deleting user's ID and {1} receives the deletion date. Both
    /// constructors format the message the same way.
    /// </summary>
    public const string DefaultMessage = "Api key expired by {0} on {1}.";
    public readonly Guid DeletedByID;
    public readonly DateTime DeletedDate;
    
    public ApiKeyExpiredException(Guid deletedByID, DateTime deletedDate) : base (String.Format(DefaultMessage, deletedByID, deletedDate))
    {
        DeletedByID = deletedByID;
        DeletedDate = deletedDate;
    }

    public ApiKeyExpiredException(Guid deletedByID, DateTime deletedDate, Exception innerException) : base(String.Format(DefaultMessage, deletedByID, deletedDate), innerException)
    {
        DeletedByID = deletedByID;
        DeletedDate = deletedDate;
    }

    protected ApiKeyExpiredException(SerializationInfo info, StreamingContext context) : base(info, context)
    {
    }
}
