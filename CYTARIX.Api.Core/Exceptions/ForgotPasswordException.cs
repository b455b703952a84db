/*
 * Carries the user ID of a failed password reset and keeps it through a serialization round trip.
 * The public constructors format DefaultMessage with the ID. GetObjectData writes UserID under its
 * own name, so the protected constructor can read it back.
 */
using System.Runtime.Serialization;
using Microsoft.AspNetCore.Http;
using CYTARIX.Data.Base;
using CYTARIX.Core.Attribute;
using CYTARIX.Core.Exceptions;

namespace CYTARIX.Api.Core.Exceptions;

[ExceptionHandlerResponse(StatusCodes.Status401Unauthorized, "User password could not be reset.", log: true)]
public class ForgotPasswordException : ApiException
{
    /// <summary>
    /// nameof yields plain names, so the format is "UserID {0} IForgotPassword.ForgotPasswordCode
    /// could not be reset.", and {0} takes the ID's ToString text.
    /// </summary>
    public static string DefaultMessage = nameof(UserID) + " {0} " + nameof(IForgotPassword) + "." + nameof(IForgotPassword.ForgotPasswordCode) + 
        " could not be reset.";
    public readonly Guid? UserID;

    public ForgotPasswordException(Guid userID) : base(string.Format(DefaultMessage, userID.ToString()))
    {
        UserID = userID;
    }

    public ForgotPasswordException(Guid userID, Exception exc) : base(string.Format(DefaultMessage, userID.ToString()), exc)
    {
        UserID = userID;
    }

    /// <summary>
    /// UserID is read back from info, where GetObjectData writes it.
    /// </summary>
    protected ForgotPasswordException(SerializationInfo info, StreamingContext context)  : base(info, context)
    {
        UserID = (Guid?)info.GetValue(nameof(UserID), typeof(Guid?));
        // A UserID stored as null stops deserialization here with an ArgumentNullException.
        if(!UserID.HasValue)
        {
            throw new ArgumentNullException(nameof(UserID));
        }
    }

#pragma warning disable SYSLIB0051, CS0672
    public override void GetObjectData(SerializationInfo info, StreamingContext context)
    {
        base.GetObjectData(info, context);
        info.AddValue(nameof(UserID), UserID, typeof(Guid?));
    }
#pragma warning restore SYSLIB0051, CS0672
}
