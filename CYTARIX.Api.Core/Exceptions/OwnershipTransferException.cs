/*
 * Reports a trace file whose ownership cannot move from one user to another in its current state;
 * all four values go into the message and into get-only properties that the constructor sets once.
 */
using System.Runtime.Serialization;
using Microsoft.AspNetCore.Http;
using CYTARIX.Data.Base;
using CYTARIX.Core.Attribute;
using CYTARIX.Core.Exceptions;

namespace CYTARIX.Api.Core.Exceptions;

[ExceptionHandlerResponse(StatusCodes.Status400BadRequest, "Trace File ownership cannot be transferred.", log: true)]
public class OwnershipTransferException : ApiException
{
    /// <summary>
    /// Placeholders take, in order, the trace ID, the current owner, the new owner and the status.
    /// </summary>
    public static string DefaultMessage = "Trace File '{0}' Ownership cannot be from user {1} to user {2} transferred as it is in state {3}.";
    public Guid TraceID { get; }

    public string CurrentOwner { get; }

    public string NewOwner { get; }
    
    public string Status { get; }

    public OwnershipTransferException(Guid traceID, string currentOwner, string newOwner, string status) : base(string.Format(DefaultMessage, traceID.ToString(),
        currentOwner, newOwner, status))
    {
        TraceID = traceID;
        CurrentOwner = currentOwner;
        NewOwner = newOwner;
        Status = status;
    }

    protected OwnershipTransferException(SerializationInfo info, StreamingContext context) : base(info, context)
    {}
}
