/*
 * Describes a refused status change of a trace file, with the file ID, both status names and the
 * acting user in the message and in public fields.
 */
using System.Runtime.Serialization;
using Microsoft.AspNetCore.Http;
using CYTARIX.Core.Attribute;
using CYTARIX.Core.Exceptions;

namespace CYTARIX.Api.Core.Exceptions;

[Serializable]
[ExceptionHandlerResponse(StatusCodes.Status400BadRequest, "Trace File status cannot be changed.", log: true)]
public class InvalidStatusChangeException : ApiException
{
    /// <summary>
    /// With ID t, previous "Open", new "Closed" and user "u1", Message reads "Trace File t with
    /// status Open cannot be changed to status Closed by user u1.".
    /// </summary>
    public static string DefaultMessage = "Trace File {0} with status {1} cannot be changed to status {2} by user {3}."; 
    /// <summary>
    /// These fields are public and writable; changing one later leaves the already formatted
    /// message as it was.
    /// </summary>
    public Guid TraceFileID;
    public string PreviousStatus, NewStatus;
    public string UserID;

    public InvalidStatusChangeException(Guid traceFileID, string previousStatus, string newStatus, string userID) : 
        base(string.Format(DefaultMessage, traceFileID, previousStatus, newStatus, userID))
    {
        TraceFileID = traceFileID;
        PreviousStatus = previousStatus;
        NewStatus = newStatus;
        UserID = userID;
    }

    public InvalidStatusChangeException(Guid traceFileID, string previousStatus, string newStatus, string userID, Exception innerException) : 
        base(string.Format(DefaultMessage, traceFileID, previousStatus, newStatus, userID), innerException)
    {
        TraceFileID = traceFileID;
        PreviousStatus = previousStatus;
        NewStatus = newStatus;
        UserID = userID;
    }

    protected InvalidStatusChangeException(SerializationInfo info, StreamingContext context) : base (info, context)
    {}
}
