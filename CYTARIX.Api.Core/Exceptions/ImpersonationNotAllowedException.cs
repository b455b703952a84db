/*
 * Records which user tried an operation while impersonating which customer, with both IDs in the
 * message and in fields. The constructors format DefaultMessage and store the IDs. GetObjectData
 * writes both as Guid? values under their field names, and the protected constructor reads them
 * back and rejects a record where either is null.
 */
using System.Runtime.Serialization;
using Microsoft.AspNetCore.Http;
using CYTARIX.Core.Attribute;
using CYTARIX.Core.Exceptions;

namespace CYTARIX.Api.Core.Exceptions;

[ExceptionHandlerResponse(StatusCodes.Status401Unauthorized, "Impersonation not allowed for operation.", log: true)]
public class ImpersonationNotAllowedException : ApiException
{
    /// <summary>
    /// Expands to "Impersonation not allowed for operation. User with UserID {0} impersonating
    /// CustomerID {1}.", where {0} is the user's ID and {1} the impersonated customer's.
    /// </summary>
    public static string DefaultMessage = "Impersonation not allowed for operation. User with " + 
        nameof(UserID) + " {0} impersonating " + nameof(CustomerID) + " {1}.";
    public readonly Guid? UserID; 
    public readonly Guid? CustomerID;

    public ImpersonationNotAllowedException(Guid userID, Guid impersonatingCustomerID) : 
        base(string.Format(DefaultMessage, userID.ToString(), impersonatingCustomerID.ToString()))
    {
        UserID = userID;
        CustomerID = impersonatingCustomerID;
    }

    public ImpersonationNotAllowedException(Guid userID, Guid impersonatingCustomerID, Exception exc) : 
        base(string.Format(DefaultMessage, userID.ToString(), impersonatingCustomerID.ToString()), exc)
    {
        UserID = userID;
        CustomerID = impersonatingCustomerID;
    }

    /// <summary>
    /// Both IDs are read back from info, where GetObjectData writes them.
    /// </summary>
    protected ImpersonationNotAllowedException(SerializationInfo info, StreamingContext context) : base(info, context)
    {
        UserID = (Guid?)info.GetValue(nameof(UserID), typeof(Guid?));
        CustomerID = (Guid?)info.GetValue(nameof(CustomerID), typeof(Guid?));
        // UserID is checked before CustomerID, so a record missing both reports UserID as the null
        // argument.
        if (!UserID.HasValue)
        {
            throw new ArgumentNullException(nameof(UserID));
        }
        if (!CustomerID.HasValue)
        {
            throw new ArgumentNullException(nameof(CustomerID));
        }
    }

#pragma warning disable SYSLIB0051, CS0672
    public override void GetObjectData(SerializationInfo info, StreamingContext context)
    {
        base.GetObjectData(info, context);
        info.AddValue(nameof(UserID), UserID, typeof(Guid?));
        info.AddValue(nameof(CustomerID), CustomerID, typeof(Guid?));
    }
#pragma warning restore SYSLIB0051, CS0672
}
