/*
 * Specializes the user-access error for customers: each public constructor passes the property
 * name "CustomerID" and both customer IDs as text to InvalidUserAccessException, which builds the
 * message and holds the values.
 */
using System.Runtime.Serialization;
using Microsoft.AspNetCore.Http;
using CYTARIX.Core.Attribute;
using CYTARIX.Core.Exceptions;

namespace CYTARIX.Api.Core.Exceptions;

[ExceptionHandlerResponse(StatusCodes.Status401Unauthorized, log: true)]
public class InvalidCustomerAccessException : InvalidUserAccessException
{
    /// <summary>
    /// A null customer ID does not throw here; GetValueOrDefault turns it into the default Guid's
    /// text before it reaches the base.
    /// </summary>
    public InvalidCustomerAccessException(Guid userID, Guid? validCustomerID, Guid? invalidCustomerID) :
        base(userID, "CustomerID", validCustomerID!.GetValueOrDefault().ToString(), invalidCustomerID!.GetValueOrDefault().ToString())
    {}

    public InvalidCustomerAccessException(Guid userID, Guid? validCustomerID, Guid? invalidCustomerID, Exception exc) :
        base(userID, "CustomerID", validCustomerID!.GetValueOrDefault().ToString(), invalidCustomerID!.GetValueOrDefault().ToString(), exc)
    {}

    protected InvalidCustomerAccessException(SerializationInfo info, StreamingContext context) : base(info, context)
    {}
}
