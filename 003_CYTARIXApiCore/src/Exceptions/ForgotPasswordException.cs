using System.Runtime.Serialization;
using Microsoft.AspNetCore.Http;
using CYTARIX.Data.Base;
using CYTARIX.Core.Attribute;
using CYTARIX.Core.Exceptions;

namespace CYTARIX.Api.Core.Exceptions;

/// <summary>
/// Reported as 401 with a fixed response message; the detailed message with the user ID goes to the
/// log.
/// </summary>
[ExceptionHandlerResponse(StatusCodes.Status401Unauthorized, "User password could not be reset.", log: true)]
public class ForgotPasswordException : ApiException
{
    /// <summary>
    /// Built from member names, so renaming UserID or ForgotPasswordCode changes the message text.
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
    /// UserID is readonly and never read from info, so at this point it still has no value and this
    /// constructor always throws.
    /// </summary>
    protected ForgotPasswordException(SerializationInfo info, StreamingContext context)  : base(info, context)
    {
        if(!UserID.HasValue)
        {
            throw new ArgumentNullException(nameof(UserID));
        }
    }
}
