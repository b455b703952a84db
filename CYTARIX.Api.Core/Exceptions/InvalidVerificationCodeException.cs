/*
 * Reports a rejected verification code for a ContactMethod, naming the method in the message and
 * keeping it in VerificationType. GetObjectData writes the method as a ContactMethod?, and the
 * protected constructor reads it back.
 */
using System.Runtime.Serialization;
using Microsoft.AspNetCore.Http;
using CYTARIX.Data.Customers;
using CYTARIX.Core.Attribute;
using CYTARIX.Core.Exceptions;

namespace CYTARIX.Api.Core.Exceptions;

[ExceptionHandlerResponse(StatusCodes.Status401Unauthorized, log: true)]
public class InvalidVerificationCodeException : ApiException
{
    public static string DefaultMessage = "{0} verification code is invalid. Please reverify.";
    public readonly ContactMethod? VerificationType;

    /// <summary>
    /// Enum.GetName gives the member's name, so a member named X yields "X verification code is
    /// invalid. Please reverify."; a value with no named member gives null, which formats as
    /// nothing.
    /// </summary>
    public InvalidVerificationCodeException(ContactMethod verificationType) : base(string.Format(DefaultMessage, Enum.GetName(verificationType)))
    {
        VerificationType = verificationType;
    }

    public InvalidVerificationCodeException(ContactMethod verificationType, Exception exc) : base(string.Format(DefaultMessage, Enum.GetName(verificationType)), exc)
    {
        VerificationType = verificationType;
    }

    /// <summary>
    /// VerificationType is read back from info, where GetObjectData writes it.
    /// </summary>
    protected InvalidVerificationCodeException(SerializationInfo info, StreamingContext context) : base(info, context)
    {
        VerificationType = (ContactMethod?)info.GetValue(nameof(VerificationType), typeof(ContactMethod?));
        // A VerificationType stored as null stops deserialization with an ArgumentNullException.
        if(!VerificationType.HasValue)
        {
            throw new ArgumentNullException(nameof(VerificationType));
        }
    }

#pragma warning disable SYSLIB0051, CS0672
    public override void GetObjectData(SerializationInfo info, StreamingContext context)
    {
        base.GetObjectData(info, context);
        info.AddValue(nameof(VerificationType), VerificationType, typeof(ContactMethod?));
    }
#pragma warning restore SYSLIB0051, CS0672
}
