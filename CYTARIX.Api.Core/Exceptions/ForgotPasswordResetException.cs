using System.Runtime.Serialization;
using Microsoft.AspNetCore.Http;
using CYTARIX.Data.Base;
using CYTARIX.Core.Attribute;
using CYTARIX.Core.Exceptions;

namespace CYTARIX.Api.Core.Exceptions;

/// <summary>
/// Thrown if a password cannot be reset
/// </summary>
[ExceptionHandlerResponse(StatusCodes.Status500InternalServerError, log: true)]
public class ForgotPasswordResetException : ApiException
{
    /// <summary>
    /// The default custom exception UserID message
    /// </summary>
    public static string DefaultUserIDMessage = nameof(UserID) + " {0} " + nameof(IForgotPassword) + "." + nameof(IForgotPassword.ForgotPasswordCode) + 
        " could not be reset.";

    /// <summary>
    /// The default custom exception Email message
    /// </summary>
    public static string DefaultEmailMessage = nameof(Email) + " {0} " + nameof(IForgotPassword) + "." + nameof(IForgotPassword.ForgotPasswordCode) +
        " could not be reset.";

    /// <summary>
    /// The User's ID
    /// </summary>
    public readonly Guid? UserID;

    /// <summary>
    /// The User's Email
    /// </summary>
    public readonly string? Email;

    /// <summary>
    /// An exception raised when password reset cannot be completed.
    /// </summary>
    /// <param name="userID">user's ID</param>
    public ForgotPasswordResetException(Guid userID) : base(string.Format(DefaultUserIDMessage, userID.ToString()))
    {
        // Only one of UserID and Email is set, depending on which overload the caller used.
        UserID = userID;
    }

    /// <summary>
    /// An exception raised when password reset cannot be completed.
    /// </summary>
    /// <param name="emailAddress">user's email address</param>
    public ForgotPasswordResetException(string emailAddress) : base(string.Format(DefaultEmailMessage, emailAddress.ToString()))
    {
        // emailAddress must not be null, because ToString is called on it while the message is
        // built.
        Email = emailAddress;
    }

    /// <summary>
    /// An exception raised when password reset cannot be completed.
    /// </summary>
    /// <param name="userID">user's ID</param>
    /// <param name="message">message associated with exception</param>
    public ForgotPasswordResetException(Guid userID, string message) : base(message)
    {
        // The caller's message replaces the default text; only the ID is recorded.
        UserID = userID;
    }

    /// <summary>
    /// An exception raised when password reset cannot be completed.
    /// </summary>
    /// <param name="emailAddress">user's email address</param>
    /// <param name="message">message associated with exception</param>
    public ForgotPasswordResetException(string emailAddress, string message) : base(message)
    {
        // The caller's message replaces the default text; only the email address is recorded.
        Email = emailAddress;
    }

    /// <summary>
    /// An exception raised when password reset cannot be completed.
    /// </summary>
    /// <param name="userID">user's ID</param>
    /// <param name="exc">inner exception</param>
    public ForgotPasswordResetException(Guid userID, Exception exc) : base(string.Format(DefaultUserIDMessage, userID.ToString()), exc)
    {
        // The default user ID message is used, with the inner exception passed through.
        UserID = userID;
    }

    /// <summary>
    /// An exception raised when password reset cannot be completed.
    /// </summary>
    /// <param name="emailAddress">user's email address</param>
    /// <param name="exc">inner exception</param>
    public ForgotPasswordResetException(string emailAddress, Exception exc) : base(string.Format(DefaultEmailMessage, emailAddress), exc)
    {
        // The address is formatted directly here, so a null address gives an empty slot rather
        // than an exception.
        Email = emailAddress;
    }

    /// <summary>
    /// An exception raised when password reset cannot be completed.
    /// </summary>
    /// <param name="userID">user's ID</param>
    /// <param name="message">message associated with exception</param>
    /// <param name="exc">inner exception</param>
    public ForgotPasswordResetException(Guid userID, string message, Exception exc) : base(message, exc)
    {
        // The caller's message and the inner exception are both passed to the base.
        UserID = userID;
    }

    /// <summary>
    /// An exception raised when password reset cannot be completed.
    /// </summary>
    /// <param name="emailAddress">user's email address</param>
    /// <param name="message">message associated with exception</param>
    /// <param name="exc">inner exception</param>
    public ForgotPasswordResetException(string emailAddress, string message, Exception exc) : base(message, exc)
    {
        // The caller's message and the inner exception are both passed to the base.
        Email = emailAddress;
    }

    /// <summary>
    /// Constructor for serialization
    /// </summary>
    /// <param name="info">Serialization Info</param>
    /// <param name="context">Streaming Context</param>
    protected ForgotPasswordResetException(SerializationInfo info, StreamingContext context) : base(info, context)
    {
        // UserID and Email are read back from info, where GetObjectData writes them; one of the
        // two is set, depending on the constructor the exception was made with.
        UserID = (Guid?)info.GetValue(nameof(UserID), typeof(Guid?));
        Email = info.GetString(nameof(Email));
        if (!UserID.HasValue && Email == null)
        {
            throw new ArgumentNullException(nameof(UserID));
        }
    }

#pragma warning disable SYSLIB0051, CS0672
    /// <summary>
    /// Writes UserID and Email for the serialization constructor.
    /// </summary>
    public override void GetObjectData(SerializationInfo info, StreamingContext context)
    {
        base.GetObjectData(info, context);
        info.AddValue(nameof(UserID), UserID, typeof(Guid?));
        info.AddValue(nameof(Email), Email);
    }
#pragma warning restore SYSLIB0051, CS0672
}
